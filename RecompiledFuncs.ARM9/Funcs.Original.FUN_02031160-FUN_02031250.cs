/*
 * Two ARM9 routines run over a RecompContext register file, and each returns one chosen integer in
 * R0. Each first calls FUN_02032034 to fill a 76-byte stack buffer. It then reads a candidate word
 * from buffer offset 64 and calls FUN_02032344 until the word at offset 52 becomes nonzero. Next
 * it walks a table of 20-byte entries reached from the R0 argument, stopping at the first entry
 * whose 3-bit field is not 6, and calls FUN_02030D38 on entries with bit 22 set to get more
 * candidates. FUN_02031160 keeps the largest candidate below a limit, and FUN_02031250 keeps the
 * candidate nearest a target. Both charge cycles to Scheduler, can be resumed mid-body, and
 * dispatch on the popped return address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <remarks>
        /// Address: 02031160
        /// </remarks>
        public static void FUN_02031160(RecompContext ctx)
        {
            Recomp.NoteEntry(33755488u);
            // The return address with its Thumb bit cleared; the epilogue compares the popped
            // target against it to tell a plain return from a jump elsewhere.
            uint _cont = ctx.R14 & 4294967294u;
            // A pending resume re-enters the body just after one of its call sites or at a block
            // start, skipping the prologue, so registers and the stack frame must already hold
            // what that point expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33755548u))
                {
                    goto L_020311DC;
                }
                if (Recomp.TakePendingResume(33755552u))
                {
                    goto L_020311E0;
                }
                if (Recomp.TakePendingResume(33755576u))
                {
                    goto L_020311F8;
                }
                if (Recomp.TakePendingResume(33755608u))
                {
                    goto L_02031218;
                }
                if (Recomp.TakePendingResume(33755672u))
                {
                    goto L_02031258;
                }
                if (Recomp.TakePendingResume(33755692u))
                {
                    goto L_0203126C;
                }
                if (Recomp.TakePendingResume(33755696u))
                {
                    goto L_02031270;
                }
                if (Recomp.TakePendingResume(33755708u))
                {
                    goto L_02031284;
                }
            }
            // Each block first adds its fetch cost, then records itself, and runs due scheduler
            // events before touching any state.
            Scheduler.Cycles += CPUTiming.FetchCycles(33755488u, 8, false) + CPUTiming.FetchCycles(33755520u, 7, false);
            Recomp.NoteBlock(ctx, 33755488u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33755488u);
            }
            // Stores R0-R3 below the stack pointer first, so the third and fourth arguments end up
            // at sp+120 and sp+124 once the full frame is built.
            uint _beforePush = ctx.R13;
            uint _addr = _beforePush - 16u;
            Memory.Write32(_addr, ctx.R0);
            Memory.Write32(_addr + 4u, ctx.R1);
            Memory.Write32(_addr + 8u, ctx.R2);
            Memory.Write32(_addr + 12u, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
            ctx.R13 = _beforePush - 16u;
            // Saves the callee-saved registers and R14 below the argument words; the epilogue
            // restores them in the same order.
            uint _beforePush_0 = ctx.R13;
            uint _addr_0 = _beforePush_0 - 36u;
            Memory.Write32(_addr_0, ctx.R4);
            Memory.Write32(_addr_0 + 4u, ctx.R5);
            Memory.Write32(_addr_0 + 8u, ctx.R6);
            Memory.Write32(_addr_0 + 12u, ctx.R7);
            Memory.Write32(_addr_0 + 16u, ctx.R8);
            Memory.Write32(_addr_0 + 20u, ctx.R9);
            Memory.Write32(_addr_0 + 24u, ctx.R10);
            Memory.Write32(_addr_0 + 28u, ctx.R11);
            Memory.Write32(_addr_0 + 32u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_0, 9, true);
            ctx.R13 = _beforePush_0 - 36u;
            // Reserves 76 bytes of locals at sp; this buffer is what the helper calls fill and
            // advance.
            ctx.R13 = ctx.R13 - 76u;
            ctx.R10 = ctx.R1;
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R13;
            // R7 is the running result and starts at the most negative signed value, 0x80000000,
            // so any qualifying candidate replaces it; if none qualifies, that value is returned.
            ctx.R7 = 2147483648u;
            // The limit R6 is the word at R1+4 plus the third argument read back from sp+120; for
            // example 50 + 50 gives a limit of 100.
            ctx.R8 = Loads.Word(ctx.R10 + 4u);
            /* LDR */
            ctx.R6 = Loads.Word(ctx.R13 + 120u);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R10;
            // FUN_02032034 receives the local buffer, the first two arguments and 0x7FFFFFFF as
            // its fourth argument.
            ctx.R3 = ctx.R7 - 1u;
            /* ADD */
            ctx.R6 = ctx.R8 + ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33759284u, false);
            ctx.R14 = 33755548u;
            Recomp.PushActiveCall(33755548u);
            Funcs.FUN_02032034(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns unless TryResumeAt accepts this call's return
            // point, so nothing after the call runs on an abandoned path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755548u))
            {
                return;
            }
        // After the first helper call, control goes straight to the loop test instead of the loop
        // body.
        L_020311DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755520u, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33755576u, false);
            goto L_020311F8;
        // Loop body: it considers the candidate at sp+64, then advances the buffer with
        // FUN_02032344.
        L_020311E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755552u, 6, false);
            Recomp.NoteBlock(ctx, 33755552u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33755552u);
            }
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R13 + 64u);
            /* CMP */
            uint _result = ctx.R0 - ctx.R6;
            // These four flags reproduce a signed compare of the candidate against the limit; N !=
            // V means candidate < limit.
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0u;
            ctx.C = ctx.R0 >= ctx.R6;
            ctx.V = (int)((ctx.R0 ^ ctx.R6) & (ctx.R0 ^ _result)) < 0;
            /* CMP */
            if (ctx.N != ctx.V)
            {
                // The second compare runs only when the first succeeded, so R7 is updated only
                // when R7 < candidate < limit. With limit 100 and candidates 40, 120, 90, R7 goes
                // 40, stays 40, then becomes 90.
                uint _op1_2 = ctx.R7;
                uint _op2_3 = ctx.R0;
                uint _result_7 = _op1_2 - _op2_3;
                ctx.N = (int)_result_7 < 0;
                ctx.Z = _result_7 == 0u;
                ctx.C = _op1_2 >= _op2_3;
                ctx.V = (int)((_op1_2 ^ _op2_3) & (_op1_2 ^ _result_7)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                ctx.R7 = ctx.R0;
            }
            // The buffer pointer in R5 is passed again because FUN_02032344 overwrote R0 on the
            // previous pass.
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33760068u, false);
            ctx.R14 = 33755576u;
            Recomp.PushActiveCall(33755576u);
            Funcs.FUN_02032344(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755576u))
            {
                return;
            }
        // The scan of the buffer continues while the word at sp+52 stays zero.
        L_020311F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755552u, 2, false) + CPUTiming.FetchCycles(33755584u, 1, false);
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            /* CMP */
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755552u, false);
                goto L_020311E0;
            }
            // Table phase: R8 is the entry index, and R4 is moved 4096 bytes further so the
            // following offsets reach the table base and its count.
            Scheduler.Cycles += CPUTiming.FetchCycles(33755584u, 5, false);
            /* MOV */
            ctx.R8 = 0u;
            ctx.R4 = ctx.R4 + 4096u;
            /* ADD */
            ctx.R11 = ctx.R13 + 120u;
            // R11 points at the saved third and fourth arguments on the stack and is handed to
            // FUN_02030D38. R5 holds the entry size used by the multiply-accumulate.
            ctx.R5 = 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33755696u, false);
            goto L_02031270;
        L_02031218:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755584u, 2, false) + CPUTiming.FetchCycles(33755616u, 6, false);
            // Entry address is the table base plus index times 20; for index 3, that is base + 60.
            Recomp.NoteBlock(ctx, 33755608u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33755608u);
            }
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R4 + 3384u);
            /* MLA */
            uint _product_MLA = ctx.R8 * ctx.R5 + ctx.R0;
            ctx.R0 = _product_MLA;
            // Reads a record pointer from entry+16, then that record's flags word at record+16.
            ctx.R9 = Loads.Word(ctx.R0 + 16u);
            ctx.R0 = Loads.Word(ctx.R9 + 16u);
            /* LSL */
            ctx.R1 = ctx.R0 << 1;
            // Shifting left 1 and then right 29 keeps bits 28-30; a flags word of 0x60000000 gives
            // 6.
            ctx.R1 = ctx.R1 >> 29;
            /* CMP */
            uint _result_0 = ctx.R1 - 6u;
            ctx.N = (int)_result_0 < 0;
            ctx.Z = _result_0 == 0u;
            ctx.C = ctx.R1 >= 6u;
            ctx.V = (int)((ctx.R1 ^ 6u) & (ctx.R1 ^ _result_0)) < 0;
            // A field other than 6 leaves the table walk at once and returns the current R7,
            // without examining later entries.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755708u, false);
                goto L_02031284;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755616u, 2, false) + CPUTiming.FetchCycles(33755648u, 2, false);
            /* LSL */
            ctx.R0 = ctx.R0 << 9;
            /* LSR */
            ctx.R0 = ctx.R0 >> 30;
            /* TST */
            uint _result_1 = ctx.R0 & 2u;
            ctx.N = (int)_result_1 < 0;
            ctx.Z = _result_1 == 0u;
            // Shifting left 9 and then right 30 keeps bits 21-22, and the test checks the upper
            // one. A flags word of 0x00400000 gives 2, so the call is made; without bit 22 the
            // entry is skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755692u, false);
                goto L_0203126C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755648u, 4, false);
            // FUN_02030D38 receives the record, the second argument and the saved-argument
            // pointer; its R0 result decides whether the record's value is used.
            ctx.R0 = ctx.R9;
            ctx.R1 = ctx.R10;
            ctx.R2 = ctx.R11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false);
            ctx.R14 = 33755672u;
            Recomp.PushActiveCall(33755672u);
            Funcs.FUN_02030D38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755672u))
            {
                return;
            }
        L_02031258:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755648u, 2, false) + CPUTiming.FetchCycles(33755680u, 3, false);
            /* CMP */
            uint _result_2 = ctx.R0;
            uint _op2 = 0u;
            uint _result_3 = _result_2 - _op2;
            ctx.N = (int)_result_3 < 0;
            ctx.Z = _result_3 == 0u;
            ctx.V = (int)((_result_2 ^ _op2) & (_result_2 ^ _result_3)) < 0;
            // A zero result leaves N and V clear, so neither later compare nor the R7 update
            // happens. Otherwise the record's word at offset 8 is tested under the same rule as
            // buffer candidates.
            if (!ctx.Z)
            {
                /* LDR */
                ctx.R0 = Loads.Word(ctx.R9 + 8u);
            }
            /* CMP */
            if (!ctx.Z)
            {
                uint _op1 = ctx.R0;
                uint _op2_0 = ctx.R6;
                uint _result_4 = _op1 - _op2_0;
                ctx.N = (int)_result_4 < 0;
                ctx.V = (int)((_op1 ^ _op2_0) & (_op1 ^ _result_4)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                uint _op1_0 = ctx.R7;
                uint _op2_1 = ctx.R0;
                uint _result_5 = _op1_0 - _op2_1;
                ctx.N = (int)_result_5 < 0;
                ctx.V = (int)((_op1_0 ^ _op2_1) & (_op1_0 ^ _result_5)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                ctx.R7 = ctx.R0;
            }
        L_0203126C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755680u, 1, false);
            // Advances to the next entry; skipped entries also pass through here.
            ctx.R8 = ctx.R8 + 1u;
        L_02031270:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755680u, 3, false);
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R4 + 3388u);
            /* CMP */
            uint _op1_1 = ctx.R8;
            uint _op2_2 = ctx.R0;
            uint _result_6 = _op1_1 - _op2_2;
            ctx.N = (int)_result_6 < 0;
            ctx.Z = _result_6 == 0u;
            ctx.C = _op1_1 >= _op2_2;
            ctx.V = (int)((_op1_1 ^ _op2_2) & (_op1_1 ^ _result_6)) < 0;
            // The walk continues while the signed index is below the count stored next to the
            // table pointer; a count of zero or less skips the table entirely.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755608u, false);
                goto L_02031218;
            }
        // The do/while(false) only scopes the epilogue's locals. It returns R7, releases the
        // locals, restores R4-R11 and R14, and drops the 16 argument bytes too.
        L_02031284:
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33755680u, 1, false) + CPUTiming.FetchCycles(33755712u, 4, false);
                ctx.R0 = ctx.R7;
                /* ADD */
                ctx.R13 = ctx.R13 + 76u;
                uint _addr_1 = ctx.R13;
                ctx.R4 = Memory.Read32(_addr_1);
                ctx.R5 = Memory.Read32(_addr_1 + 4u);
                ctx.R6 = Memory.Read32(_addr_1 + 8u);
                ctx.R7 = Memory.Read32(_addr_1 + 12u);
                ctx.R8 = Memory.Read32(_addr_1 + 16u);
                ctx.R9 = Memory.Read32(_addr_1 + 20u);
                ctx.R10 = Memory.Read32(_addr_1 + 24u);
                ctx.R11 = Memory.Read32(_addr_1 + 28u);
                ctx.R14 = Memory.Read32(_addr_1 + 32u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_1, 9, false);
                ctx.R13 = _addr_1 + 36u;
                ctx.R13 = ctx.R13 + 16u;
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                // A popped address equal to the caller's return point is an ordinary return.
                if ((_target & 4294967294u) == _cont)
                {
                    goto L_020312DC;
                }
                // Any other target that is one of this routine's blocks is entered directly.
                uint _block = _target & 4294967294u;
                if (_block <= 33755608u)
                {
                    switch (_block)
                    {
                    case 33755552u:
                        goto L_020311E0;
                    case 33755576u:
                        goto L_020311F8;
                    case 33755608u:
                        goto L_02031218;
                    }
                }
                else
                {
                    switch (_block)
                    {
                    case 33755692u:
                        goto L_0203126C;
                    case 33755696u:
                        goto L_02031270;
                    default:
                        if (_block == 33755708u)
                        {
                            goto L_02031284;
                        }
                        break;
                    }
                }
                // A target inside the address window tested here that is not a known block start
                // cannot be entered, so it raises JumpError.
                if ((_target & 4294967294u) - 33755490u < 238u)
                {
                    throw Recomp.JumpError("FUN_02031160", 33755724u, _target);
                }
                // Targets outside that window are run through IndirectJump, and TailJump then
                // continues toward the original caller's return point.
                uint _sp = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _sp, _cont);
            }
            while (false);
        // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, leaving the other bits
        // unchanged.
        L_020312DC:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255u);
        }

        /// <remarks>
        /// Address: 02031250
        /// </remarks>
        public static void FUN_02031250(RecompContext ctx)
        {
            // Shares its structure with FUN_02031160, except that R0-R3 are not saved and the
            // result is the candidate nearest the word at R1+4.
            Recomp.NoteEntry(33755728u);
            uint _cont = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33755776u))
                {
                    goto L_020312C0;
                }
                if (Recomp.TakePendingResume(33755780u))
                {
                    goto L_020312C4;
                }
                if (Recomp.TakePendingResume(33755816u))
                {
                    goto L_020312DC;
                }
                if (Recomp.TakePendingResume(33755848u))
                {
                    goto L_020312FC;
                }
                if (Recomp.TakePendingResume(33755912u))
                {
                    goto L_0203133C;
                }
                if (Recomp.TakePendingResume(33755948u))
                {
                    goto L_02031350;
                }
                if (Recomp.TakePendingResume(33755952u))
                {
                    goto L_02031354;
                }
                if (Recomp.TakePendingResume(33755964u))
                {
                    goto L_02031368;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755712u, 4, false) + CPUTiming.FetchCycles(33755744u, 8, false);
            Recomp.NoteBlock(ctx, 33755728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33755728u);
            }
            uint _beforePush = ctx.R13;
            uint _addr = _beforePush - 36u;
            Memory.Write32(_addr, ctx.R4);
            Memory.Write32(_addr + 4u, ctx.R5);
            Memory.Write32(_addr + 8u, ctx.R6);
            Memory.Write32(_addr + 12u, ctx.R7);
            Memory.Write32(_addr + 16u, ctx.R8);
            Memory.Write32(_addr + 20u, ctx.R9);
            Memory.Write32(_addr + 24u, ctx.R10);
            Memory.Write32(_addr + 28u, ctx.R11);
            Memory.Write32(_addr + 32u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 9, true);
            ctx.R13 = _beforePush - 36u;
            // The same 76-byte buffer follows the nine saved registers.
            ctx.R13 = ctx.R13 - 76u;
            ctx.R10 = ctx.R1;
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R13;
            // R7 holds the smallest distance seen and starts at 0x7FFFFFFF, so any smaller
            // distance replaces it.
            ctx.R7 = 2147483647u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R10;
            ctx.R3 = ctx.R7;
            // R6 is the returned candidate and defaults to the target word itself if no distance
            // beats the start value.
            ctx.R6 = Loads.Word(ctx.R10 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33759284u, false);
            ctx.R14 = 33755776u;
            Recomp.PushActiveCall(33755776u);
            Funcs.FUN_02032034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755776u))
            {
                return;
            }
        // As in the other routine, the first helper call leads straight to the loop test.
        L_020312C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755776u, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33755816u, false);
            goto L_020312DC;
        L_020312C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755776u, 7, false) + CPUTiming.FetchCycles(33755808u, 2, false);
            Recomp.NoteBlock(ctx, 33755780u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33755780u);
            }
            /* LDR */
            ctx.R1 = Loads.Word(ctx.R13 + 64u);
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R10 + 4u);
            /* SUB */
            uint _result = ctx.R1 - ctx.R0;
            ctx.N = (int)_result < 0;
            // Forms the distance between the candidate at sp+64 and the target: if the difference
            // is negative it is negated. For a candidate of 10 and a target of 25, the difference
            // is -15 and the distance is 15.
            ctx.R0 = _result;
            /* RSB */
            if (ctx.N)
            {
                ctx.R0 = 0u - ctx.R0;
            }
            // A signed compare of distance against R7. A difference of 0x80000000 stays negative
            // after negation and so counts as smaller than any R7.
            uint _val = ctx.R0;
            uint _op2 = ctx.R7;
            uint _result_0 = _val - _op2;
            ctx.N = (int)_result_0 < 0;
            ctx.Z = _result_0 == 0u;
            ctx.C = _val >= _op2;
            ctx.V = (int)((_val ^ _op2) & (_val ^ _result_0)) < 0;
            // A strictly smaller distance replaces both the best distance and the chosen
            // candidate. If R7 was 20 and the distance is 15, R7 becomes 15 and R6 becomes 10.
            // Ties keep the earlier candidate.
            if (ctx.N != ctx.V)
            {
                ctx.R7 = ctx.R0;
            }
            ctx.R0 = ctx.R5;
            if (ctx.N != ctx.V)
            {
                ctx.R6 = ctx.R1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33760068u, false);
            ctx.R14 = 33755816u;
            Recomp.PushActiveCall(33755816u);
            Funcs.FUN_02032344(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755816u))
            {
                return;
            }
        // The loop repeats until the word at sp+52 becomes nonzero.
        L_020312DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755808u, 3, false);
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            /* CMP */
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755780u, false);
                goto L_020312C4;
            }
            // Table walk setup; unlike FUN_02031160, R11 is a fixed word loaded from a literal,
            // whose read is charged here.
            Scheduler.Cycles += CPUTiming.FetchCycles(33755808u, 3, false) + CPUTiming.FetchCycles(33755840u, 2, false);
            /* MOV */
            ctx.R8 = 0u;
            ctx.R4 = ctx.R4 + 4096u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33755976u);
            ctx.R11 = 34582692u;
            ctx.R5 = 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33755952u, false);
            goto L_02031354;
        L_020312FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755840u, 6, false) + CPUTiming.FetchCycles(33755872u, 2, false);
            Recomp.NoteBlock(ctx, 33755848u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33755848u);
            }
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R4 + 3384u);
            /* MLA */
            uint _product_MLA = ctx.R8 * ctx.R5 + ctx.R0;
            ctx.R0 = _product_MLA;
            ctx.R9 = Loads.Word(ctx.R0 + 16u);
            ctx.R0 = Loads.Word(ctx.R9 + 16u);
            /* LSL */
            ctx.R1 = ctx.R0 << 1;
            // Keeps bits 28-30 of the record's flags word.
            ctx.R1 = ctx.R1 >> 29;
            /* CMP */
            uint _result_1 = ctx.R1 - 6u;
            ctx.N = (int)_result_1 < 0;
            ctx.Z = _result_1 == 0u;
            ctx.C = ctx.R1 >= 6u;
            ctx.V = (int)((ctx.R1 ^ 6u) & (ctx.R1 ^ _result_1)) < 0;
            // A value other than 6 ends the walk immediately and returns the current R6.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755964u, false);
                goto L_02031368;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755872u, 4, false);
            /* LSL */
            ctx.R0 = ctx.R0 << 9;
            /* LSR */
            ctx.R0 = ctx.R0 >> 30;
            /* TST */
            uint _result_2 = ctx.R0 & 2u;
            ctx.N = (int)_result_2 < 0;
            ctx.Z = _result_2 == 0u;
            // Entries without bit 22 set skip the helper call and the distance update.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755948u, false);
                goto L_02031350;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33755872u, 2, false) + CPUTiming.FetchCycles(33755904u, 2, false);
            // FUN_02030D38 receives the record, the second argument and the fixed word in R11.
            ctx.R0 = ctx.R9;
            ctx.R1 = ctx.R10;
            ctx.R2 = ctx.R11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false);
            ctx.R14 = 33755912u;
            Recomp.PushActiveCall(33755912u);
            Funcs.FUN_02030D38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33755912u))
            {
                return;
            }
        L_0203133C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755904u, 2, false);
            /* CMP */
            uint _result_3 = ctx.R0;
            // A zero result from the helper skips the record; otherwise its word at offset 8 is
            // measured against the target word at R1+4.
            ctx.Z = _result_3 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755948u, false);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33755904u, 4, false) + CPUTiming.FetchCycles(33755936u, 3, false);
                /* LDR */
                ctx.R1 = Loads.Word(ctx.R9 + 8u);
                /* LDR */
                ctx.R0 = Loads.Word(ctx.R10 + 4u);
                /* SUB */
                uint _result_4 = ctx.R0 - ctx.R1;
                ctx.N = (int)_result_4 < 0;
                // The distance is taken from target minus value here, which gives the same
                // absolute result as in the buffer loop.
                ctx.R0 = _result_4;
                /* RSB */
                if (ctx.N)
                {
                    ctx.R0 = 0u - ctx.R0;
                }
                uint _val_0 = ctx.R0;
                uint _op2_1 = ctx.R7;
                uint _result_5 = _val_0 - _op2_1;
                ctx.N = (int)_result_5 < 0;
                ctx.V = (int)((_val_0 ^ _op2_1) & (_val_0 ^ _result_5)) < 0;
                // The same strictly-smaller rule updates both the best distance and the chosen
                // value.
                if (ctx.N != ctx.V)
                {
                    ctx.R7 = ctx.R0;
                }
                if (ctx.N != ctx.V)
                {
                    ctx.R6 = ctx.R1;
                }
            }
        L_02031350:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755936u, 1, false);
            // Moves to the next 20-byte entry.
            ctx.R8 = ctx.R8 + 1u;
        L_02031354:
            Scheduler.Cycles += CPUTiming.FetchCycles(33755936u, 3, false);
            /* LDR */
            ctx.R0 = Loads.Word(ctx.R4 + 3388u);
            /* CMP */
            uint _op1 = ctx.R8;
            uint _op2_0 = ctx.R0;
            uint _result_6 = _op1 - _op2_0;
            ctx.N = (int)_result_6 < 0;
            ctx.Z = _result_6 == 0u;
            ctx.C = _op1 >= _op2_0;
            ctx.V = (int)((_op1 ^ _op2_0) & (_op1 ^ _result_6)) < 0;
            // Loops while the signed index is below the entry count.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33755848u, false);
                goto L_020312FC;
            }
        L_02031368:
            uint _target;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33755936u, 1, false) + CPUTiming.FetchCycles(33755968u, 2, false);
                // The chosen candidate becomes the result. The epilogue then frees the locals and
                // pops the saved registers plus the return target, leaving no argument area to
                // release.
                ctx.R0 = ctx.R6;
                /* ADD */
                ctx.R13 = ctx.R13 + 76u;
                uint _addr_1 = ctx.R13;
                ctx.R4 = Memory.Read32(_addr_1);
                ctx.R5 = Memory.Read32(_addr_1 + 4u);
                ctx.R6 = Memory.Read32(_addr_1 + 8u);
                ctx.R7 = Memory.Read32(_addr_1 + 12u);
                ctx.R8 = Memory.Read32(_addr_1 + 16u);
                ctx.R9 = Memory.Read32(_addr_1 + 20u);
                ctx.R10 = Memory.Read32(_addr_1 + 24u);
                ctx.R11 = Memory.Read32(_addr_1 + 28u);
                uint _value = Memory.Read32(_addr_1 + 32u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_1, 9, false);
                ctx.R13 = _addr_1 + 36u;
                // The popped word is used directly as the jump target; R14 is not reloaded from
                // it.
                _target = _value;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                // Matching the caller's return point ends the routine, and other targets go
                // through the same block dispatch, window check and indirect jump as in
                // FUN_02031160.
                if ((_target & 4294967294u) == _cont)
                {
                    goto L_020313B4;
                }
                uint _block = _target & 4294967294u;
                if (_block <= 33755848u)
                {
                    switch (_block)
                    {
                    case 33755780u:
                        goto L_020312C4;
                    case 33755816u:
                        goto L_020312DC;
                    case 33755848u:
                        goto L_020312FC;
                    }
                }
                else
                {
                    switch (_block)
                    {
                    case 33755948u:
                        goto L_02031350;
                    case 33755952u:
                        goto L_02031354;
                    default:
                        if (_block == 33755964u)
                        {
                            goto L_02031368;
                        }
                        break;
                    }
                }
                // A target inside this window that matched no block start raises JumpError.
                if ((_target & 4294967294u) - 33755730u < 250u)
                {
                    throw Recomp.JumpError("FUN_02031250", 33755972u, _target);
                }
                // TailJump receives the current R14, which this epilogue does not restore.
                uint _sp = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _sp, _cont);
            }
            while (false);
        // The Thumb bit is taken from bit 0 of the popped target.
        L_020313B4:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (_target & 1u) << 5, 255u);
        }
    }
}
