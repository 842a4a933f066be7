/*
 * Runs a guest Thumb routine on the emulated register context: R0 is an object with a counter at
 * offset 144 that is capped at 100, R1 is a record whose fields drive the work, R2 is a count, R3
 * is a slot index, and two more arguments come from the guest stack. The routine checks the count
 * against the record and tests each table word that is not all ones against 8-byte slots of the
 * object's array. It then calls helpers, makes an indirect call through the record's word at
 * offset 60 with the counter raised, and branches on that call's R0. Each block charges cycles
 * through CPUTiming and lets the scheduler run due events, and each direct call is wrapped by
 * PushActiveCall and PopActiveCall and then checks IsUnwinding. R0 comes back as 1 when the last
 * path completes and 0 on every earlier exit.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AF0D0(RecompContext ctx)
        {
            // Records entry at this routine's own guest address before any resume or prologue
            // work.
            Recomp.NoteEntry(34271440u);
            // The entry LR with its Thumb bit cleared is compared with the popped return target in
            // the epilogue, where a match means a plain return to the host caller.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each resume address is offered to TakePendingResume in
            // turn, and the first one taken jumps straight to its label. The prologue is then not
            // rerun, so the guest stack frame and R4-R7 must already hold what that label expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34271478u))
                {
                    goto label_0x020af0f6;
                }
                if (Recomp.TakePendingResume(34271482u))
                {
                    goto label_0x020af0fa;
                }
                if (Recomp.TakePendingResume(34271486u))
                {
                    goto label_0x020af0fe;
                }
                if (Recomp.TakePendingResume(34271494u))
                {
                    goto label_0x020af106;
                }
                if (Recomp.TakePendingResume(34271504u))
                {
                    goto label_0x020af110;
                }
                if (Recomp.TakePendingResume(34271510u))
                {
                    goto label_0x020af116;
                }
                if (Recomp.TakePendingResume(34271534u))
                {
                    goto label_0x020af12e;
                }
                if (Recomp.TakePendingResume(34271588u))
                {
                    goto label_0x020af164;
                }
                if (Recomp.TakePendingResume(34271590u))
                {
                    goto label_0x020af166;
                }
                if (Recomp.TakePendingResume(34271592u))
                {
                    goto label_0x020af168;
                }
                if (Recomp.TakePendingResume(34271602u))
                {
                    goto label_0x020af172;
                }
                if (Recomp.TakePendingResume(34271618u))
                {
                    goto label_0x020af182;
                }
                if (Recomp.TakePendingResume(34271640u))
                {
                    goto label_0x020af198;
                }
                if (Recomp.TakePendingResume(34271658u))
                {
                    goto label_0x020af1aa;
                }
                if (Recomp.TakePendingResume(34271674u))
                {
                    goto label_0x020af1ba;
                }
                if (Recomp.TakePendingResume(34271680u))
                {
                    goto label_0x020af1c0;
                }
                if (Recomp.TakePendingResume(34271688u))
                {
                    goto label_0x020af1c8;
                }
                if (Recomp.TakePendingResume(34271708u))
                {
                    goto label_0x020af1dc;
                }
                if (Recomp.TakePendingResume(34271710u))
                {
                    goto label_0x020af1de;
                }
                if (Recomp.TakePendingResume(34271738u))
                {
                    goto label_0x020af1fa;
                }
                if (Recomp.TakePendingResume(34271758u))
                {
                    goto label_0x020af20e;
                }
                if (Recomp.TakePendingResume(34271792u))
                {
                    goto label_0x020af230;
                }
                if (Recomp.TakePendingResume(34271802u))
                {
                    goto label_0x020af23a;
                }
                if (Recomp.TakePendingResume(34271812u))
                {
                    goto label_0x020af244;
                }
                if (Recomp.TakePendingResume(34271816u))
                {
                    goto label_0x020af248;
                }
                if (Recomp.TakePendingResume(34271832u))
                {
                    goto label_0x020af258;
                }
                if (Recomp.TakePendingResume(34271834u))
                {
                    goto label_0x020af25a;
                }
                if (Recomp.TakePendingResume(34271840u))
                {
                    goto label_0x020af260;
                }
                if (Recomp.TakePendingResume(34271846u))
                {
                    goto label_0x020af266;
                }
                if (Recomp.TakePendingResume(34271848u))
                {
                    goto label_0x020af268;
                }
            }
            // Charges the first block's fetch cycles before any of its work, split into two
            // FetchCycles calls, one for each 32-byte-aligned base address the block spans.
            Scheduler.Cycles += CPUTiming.FetchCycles(34271424u /*0x20af0c0*/, 8, true) + CPUTiming.FetchCycles(34271456u /*0x20af0e0*/, 10, true);
            // NoteBlock records the block, then scheduler events run once Scheduler.Cycles reaches
            // NextEvent. The same step opens each block that a loop or a resume can enter.
            Recomp.NoteBlock(ctx, 34271440u /*0x20af0d0*/);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34271440u /*0x20af0d0*/);
            // Stores R4, R5, R6, R7 and LR as five words upward from SP-20, with the lowest
            // register at the lowest address, as a Thumb PUSH does. The epilogue reads them back
            // in the same order.
            uint pushBase_0 = ctx.R13;
            uint pushAddr_0 = pushBase_0 - 20u;
            Memory.Write32(pushAddr_0, ctx.R4);
            Memory.Write32(pushAddr_0 + 4u, ctx.R5);
            Memory.Write32(pushAddr_0 + 8u, ctx.R6);
            Memory.Write32(pushAddr_0 + 12u, ctx.R7);
            Memory.Write32(pushAddr_0 + 16u, ctx.R14);
            // Subtracts CPUTiming.SequentialSaving for the five consecutive stores from the cycle
            // total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr_0, 5, true);
            // SP drops by 20 for the saved registers and by a further 36 for locals. From here
            // SP+56 is the first stack argument and SP+60 the second, and the epilogue adds 36
            // back before popping.
            ctx.R13 = pushBase_0 - 20u;
            ctx.R13 = ctx.R13 - 36u;
            // R7 keeps the incoming R3 and R5 the incoming R1, because the calls below overwrite
            // R0-R3. R7 is later scaled by 8 to index 8-byte slots.
            ctx.R7 = ctx.R3;
            ctx.R5 = ctx.R1;
            ctx.R3 = ctx.R7 + ctx.R2;
            // [SP+0] keeps R7+R2, for example 7 for R7=4 and R2=3. It is read back at 0x20af172
            // and in the loop at 0x20af1c8.
            Memory.Write32(ctx.R13, ctx.R3);
            // [SP+20] caches the record's word at offset 44, which is later added to [SP+0] to
            // form the third argument of FUN_020AFE0C.
            ctx.R3 = Loads.Word(ctx.R5 + 44u);
            ctx.R4 = ctx.R0;
            Memory.Write32(ctx.R13 + 20u, ctx.R3);
            ctx.R3 = ctx.R4;
            ctx.R3 = ctx.R3 + 144u;
            // Reads the counter at R4+144 and adds one for the limit test only. The stored counter
            // changes later, around the indirect call.
            ctx.R3 = Loads.Word(ctx.R3);
            // Reads the second stack argument and writes it back unchanged. Later it serves as the
            // address of a one-byte flag.
            ctx.R1 = Loads.Word(ctx.R13 + 60u);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write32(ctx.R13 + 60u, ctx.R1);
            // R1 gets the record's word at offset 24, which is checked against R2 at 0x20af0fe.
            ctx.R1 = Loads.Word(ctx.R5 + 24u);
            uint s_0 = ctx.R3;
            uint t_0 = 100u;
            // Signed comparison of counter+1 with 100. Z or N!=V is the ARM LE condition, so
            // counters up to 99 continue at 0x20af0fe and counters of 100 or more fall through to
            // the failure call. For a counter of 99, 100-100=0 sets Z and the branch is taken.
            uint r_0 = s_0 - t_0;
            ctx.N = (r_0 & 0x80000000) != 0;
            ctx.Z = r_0 == 0;
            ctx.C = s_0 >= t_0;
            ctx.V = (((s_0 ^ t_0) & (s_0 ^ r_0)) & 0x80000000) != 0;
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271486u /*0x20af0fe*/, true);
                goto label_0x020af0fe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271456u /*0x20af0e0*/, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271852u /*0x20af28c*/);
            // Fixed R1 argument for the limit failure. R0 still holds the object received in R0.
            ctx.R1 = 34644706u /*0x210ac22*/;
            // Shared failure call, reached with R1 holding either the limit constant or, from
            // 0x20af110, a second fixed constant.
            label_0x020af0f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271456u /*0x20af0e0*/, 2, true);
            Recomp.NoteBlock(ctx, 34271478u /*0x20af0f6*/);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34271478u /*0x20af0f6*/);
            Scheduler.Cycles += CPUTiming.JumpCycles(34287796u /*0x20b30b4*/, true);
            // LR gets the address of the next label with bit 0 set to mark Thumb state. The resume
            // address given to PushActiveCall is that same label with bit 0 clear.
            ctx.R14 = 34271483u /*0x20af0fb*/;
            Recomp.PushActiveCall(34271482u /*0x20af0fa*/);
            Funcs.FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding, TryResumeAt decides whether execution continues at
            // 0x20af0fa. Otherwise this routine returns at once, leaving its guest frame unpopped.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271482u))
                    return;
            }
            label_0x020af0fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271456u /*0x20af0e0*/, 2, true);
            Recomp.NoteBlock(ctx, 34271482u /*0x20af0fa*/);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34271482u /*0x20af0fa*/);
            // Every failure path ends here. R0 becomes 0 with N and Z set as a MOVS of zero would
            // set them, and control goes to the shared epilogue.
            uint returnVal_0 = 0u;
            ctx.N = ((int)returnVal_0) < 0;
            ctx.Z = returnVal_0 == 0;
            ctx.R0 = returnVal_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34271848u /*0x20af268*/, true);
            goto label_0x020af268;
            label_0x020af0fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271456u /*0x20af0e0*/, 1, true) + CPUTiming.FetchCycles(34271488u /*0x20af100*/, 1, true);
            // Validates the record's word v (in R1) against R2. A positive v must equal R2, a v of
            // zero always passes, and a negative v passes when R2 >= -v. For example, v=3 with
            // R2=3 passes, v=3 with R2=2 fails, v=-2 with R2=5 passes and v=-2 with R2=1 fails.
            uint nf_1 = ctx.R1;
            uint ng_1 = 0u;
            uint nh_1 = (uint)(nf_1 - ng_1);
            ctx.N = ((int)nh_1) < 0;
            ctx.Z = nh_1 == 0;
            ctx.V = (((nf_1 ^ ng_1) & (nf_1 ^ nh_1)) & 0x80000000) != 0;
            // A signed v <= 0 skips the equality test. Otherwise R1 != R2 goes straight to the
            // failure block at 0x20af110, and equality falls into the next test.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271494u /*0x20af106*/, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34271488u /*0x20af100*/, 2, true);
                ctx.Z = (ctx.R1 - ctx.R2) == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34271504u /*0x20af110*/, true);
                    goto label_0x020af110;
                }
            }
            label_0x020af106:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271488u /*0x20af100*/, 2, true);
            uint ni_1 = ctx.R1;
            uint nj_1 = 0u;
            uint nk_1 = (uint)(ni_1 - nj_1);
            ctx.N = ((int)nk_1) < 0;
            ctx.V = (((ni_1 ^ nj_1) & (ni_1 ^ nk_1)) & 0x80000000) != 0;
            // A non-negative v reaching this point (zero, or positive and equal to R2) passes,
            // because GE holds when N equals V.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271510u /*0x20af116*/, true);
                goto label_0x020af116;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271488u /*0x20af100*/, 3, true);
            // R0 = -v. The signed test R2 >= -v passes, and otherwise control falls into the
            // failure block. With v=-2 and R2=1, 1-2 is negative, so it fails.
            ctx.R0 = (0u - ctx.R1);
            uint nl_1 = ctx.R2;
            uint nm_1 = ctx.R0;
            uint nn_1 = (uint)(nl_1 - nm_1);
            ctx.N = ((int)nn_1) < 0;
            ctx.V = (((nl_1 ^ nm_1) & (nl_1 ^ nn_1)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271510u /*0x20af116*/, true);
                goto label_0x020af116;
            }
            label_0x020af110:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271488u /*0x20af100*/, 3, true);
            // Adding zero is a flag-setting move of R4 into R0, so the failure call gets the
            // object in R0 and the second fixed constant in R1.
            uint no_1 = ctx.R4;
            uint np_1 = 0u;
            uint nq_1 = no_1 + np_1;
            ctx.N = ((int)nq_1) < 0;
            ctx.Z = nq_1 == 0;
            ctx.C = (nq_1 < no_1);
            ctx.V = (((no_1 ^ nq_1) & (np_1 ^ nq_1)) & 0x80000000) != 0;
            ctx.R0 = nq_1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271856u /*0x20af290*/);
            ctx.R1 = 34644501u /*0x210ab55*/;
            Scheduler.Cycles += CPUTiming.JumpCycles(34271478u /*0x20af0f6*/, true);
            goto label_0x020af0f6;
            label_0x020af116:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271488u /*0x20af100*/, 5, true) + CPUTiming.FetchCycles(34271520u /*0x20af120*/, 3, true);
            // [SP+12] first gets R5 and is then overwritten with R5+28, the address of the
            // record's table pointer, which each loop pass reloads.
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R0 + 28u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // Caches the record's word at offset 32 in [SP+16] as a second loop bound. A zero
            // value skips the check loop entirely.
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            uint nr_1 = ctx.R0;
            ctx.Z = nr_1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271602u /*0x20af172*/, true);
                goto label_0x020af172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271520u /*0x20af120*/, 4, true);
            // [SP+4] gets R7*8, the byte offset of slot R7 in the object's array at R4+24. R1
            // becomes the index i, starting at 0, and the loop is entered at its condition.
            ctx.R0 = ctx.R7 << 3;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34271592u /*0x20af168*/, true);
            goto label_0x020af168;
            label_0x020af12e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271520u /*0x20af120*/, 9, true);
            Recomp.NoteBlock(ctx, 34271534u /*0x20af12e*/);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34271534u /*0x20af12e*/);
            // Loop body for index i: it loads mask = table[i] at offset i*4 from the pointer
            // stored at R5+28 and keeps it at [SP+24].
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R3 + ctx.R0);
            // R3 becomes ~0 = 0xFFFFFFFF, so a table entry equal to all ones skips the test and i
            // advances.
            ctx.R3 = 0u;
            ctx.R3 = ~ctx.R3;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            uint s_32 = ctx.R0 - ctx.R3;
            ctx.Z = s_32 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271590u /*0x20af166*/, true);
                goto label_0x020af166;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271552u /*0x20af140*/, 10, true);
            // Reads the first word of slot R7+i at [R4+24] + R7*8 + i*8. For R7=2 and i=1 that is
            // base+24.
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            ctx.R6 = ctx.R1 << 3;
            ctx.R12 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R3 = ctx.R12;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R3 = Loads.Word(ctx.R6 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            // If any mask bit is set in that word, the entry passes and i advances. A zero AND is
            // a mismatch.
            uint ny_1 = ctx.R0 & ctx.R3;
            ctx.Z = ny_1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271590u /*0x20af166*/, true);
                goto label_0x020af166;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271552u /*0x20af140*/, 6, true) + CPUTiming.FetchCycles(34271584u /*0x20af160*/, 2, true);
            // On a mismatch, FUN_020B3278 is called with R0 the object, R1 the index i, R2 the
            // mask and R3 the same slot word, and then the routine returns 0 through 0x20af0fa.
            ctx.R3 = ctx.R7 + ctx.R1;
            uint nz_1 = ctx.R4;
            uint oa_1 = 0u;
            uint ob_1 = nz_1 + oa_1;
            ctx.V = (((nz_1 ^ ob_1) & (oa_1 ^ ob_1)) & 0x80000000) != 0;
            ctx.R0 = ob_1;
            uint oc_1 = ctx.R3 << 3;
            ctx.N = ((int)oc_1) < 0;
            ctx.Z = oc_1 == 0;
            // C takes bit 29 of R3 (536870912 = 1<<29), the last bit shifted out by a left shift
            // of 3, as ARM LSLS sets it.
            ctx.C = (ctx.R3 & 536870912) != 0;
            // After this, R4 no longer holds the object. This path only returns after the call,
            // and the epilogue reloads R4 from the stack.
            ctx.R4 = oc_1;
            ctx.R3 = ctx.R12;
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            ctx.R3 = Loads.Word(ctx.R3 + ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34288248u /*0x20b3278*/, true);
            ctx.R14 = 34271589u /*0x20af165*/;
            Recomp.PushActiveCall(34271588u /*0x20af164*/);
            Funcs.FUN_020B3278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271588u))
                    return;
            }
            label_0x020af164:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271584u /*0x20af160*/, 1, true);
            // After the mismatch call, jumps to 0x20af0fa to return 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34271482u /*0x20af0fa*/, true);
            goto label_0x020af0fa;
            label_0x020af166:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271584u /*0x20af160*/, 1, true);
            // Advances i after a skipped or passing entry.
            ctx.R1 = ctx.R1 + 1u;
            label_0x020af168:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271584u /*0x20af160*/, 2, true);
            // Loop condition: the loop continues only while i < R2 and i < [SP+16], both signed.
            // With R2=3 and a bound of 5, i takes the values 0, 1 and 2.
            uint od_1 = ctx.R1;
            uint oe_1 = ctx.R2;
            uint of_1 = (uint)(od_1 - oe_1);
            ctx.N = ((int)of_1) < 0;
            ctx.V = (((od_1 ^ oe_1) & (od_1 ^ of_1)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271602u /*0x20af172*/, true);
                goto label_0x020af172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271584u /*0x20af160*/, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            uint og_1 = ctx.R1;
            uint oh_1 = ctx.R0;
            uint oi_1 = (uint)(og_1 - oh_1);
            ctx.N = ((int)oi_1) < 0;
            ctx.V = (((og_1 ^ oh_1) & (og_1 ^ oi_1)) & 0x80000000) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271534u /*0x20af12e*/, true);
                goto label_0x020af12e;
            }
            label_0x020af172:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271584u /*0x20af160*/, 7, true) + CPUTiming.FetchCycles(34271616u /*0x20af180*/, 1, true);
            // Calls FUN_020AFE0C with R0 the object, R1 = R7, R2 = [SP+0] + [SP+20] =
            // R7+R2+[R5+44] and R3 = 0. For R7=2, R2=3 and a record word of 4, R2 is 9.
            ctx.R3 = Loads.Word(ctx.R13);
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R3 + ctx.R2;
            uint oj_1 = ctx.R7;
            uint ok_1 = 0u;
            uint ol_1 = oj_1 + ok_1;
            ctx.C = (ol_1 < oj_1);
            ctx.V = (((oj_1 ^ ol_1) & (ok_1 ^ ol_1)) & 0x80000000) != 0;
            ctx.R1 = ol_1;
            uint om_1 = 0u;
            ctx.N = ((int)om_1) < 0;
            ctx.Z = om_1 == 0;
            ctx.R3 = om_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34274828u /*0x20afe0c*/, true);
            ctx.R14 = 34271619u /*0x20af183*/;
            Recomp.PushActiveCall(34271618u /*0x20af182*/);
            Funcs.FUN_020AFE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271618u))
                    return;
            }
            label_0x020af182:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271616u /*0x20af180*/, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271860u /*0x20af294*/);
            // Builds an 8-byte local at [SP+28] holding the fixed word 0x8003340 followed by the
            // record pointer. Its address is passed to FUN_020A4174 and FUN_020A414C.
            ctx.R0 = 134218240u /*0x8003340*/;
            Memory.Write32(ctx.R13 + 32u, ctx.R5);
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            uint on_1 = ctx.R5;
            uint oo_1 = 0u;
            uint op_1 = on_1 - oo_1;
            ctx.Z = op_1 == 0;
            ctx.C = (on_1 >= oo_1);
            ctx.V = (((on_1 ^ oo_1) & (on_1 ^ op_1)) & 0x80000000) != 0;
            // A non-zero R5 skips the call to FUN_0200DFC8, which takes three fixed addresses and
            // 213 in R3. Either way, execution continues at 0x20af198.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271640u /*0x20af198*/, true);
                goto label_0x020af198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271616u /*0x20af180*/, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271864u /*0x20af298*/);
            ctx.R0 = 34639940u /*0x210a244*/;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271868u /*0x20af29c*/);
            ctx.R1 = 34639712u /*0x210a160*/;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271872u /*0x20af2a0*/);
            ctx.R2 = 34644252u /*0x210abdc*/;
            uint oq_2 = 213u;
            ctx.N = ((int)oq_2) < 0;
            ctx.Z = oq_2 == 0;
            ctx.R3 = oq_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611720u /*0x200dfc8*/, true);
            ctx.R14 = 34271641u /*0x20af199*/;
            Recomp.PushActiveCall(34271640u /*0x20af198*/);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271640u))
                    return;
            }
            label_0x020af198:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271616u /*0x20af180*/, 4, true) + CPUTiming.FetchCycles(34271648u /*0x20af1a0*/, 1, true);
            // Tests bit 27 (2<<26 = 0x08000000) of the first local word. With 0x08003340 stored
            // there, the AND gives 0x08000000, so Z is clear and the increment branch runs.
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R0 << 26;
            uint or_1 = ctx.R0 & ctx.R1;
            ctx.Z = or_1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271658u /*0x20af1aa*/, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34271648u /*0x20af1a0*/, 4, true);
                // Reloads the record from [SP+32] and adds one to its word at offset 4 in memory.
                ctx.R1 = Loads.Word(ctx.R13 + 32u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R1 + 4u, ctx.R0);
            }
            label_0x020af1aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271648u /*0x20af1a0*/, 8, true);
            // Calls FUN_020A4174 with R0 = [R4+132] + 8 and R1 = SP+28, the local pair. R6 keeps
            // SP+28 for the following call.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R6 = ctx.R13 + 28u;
            ctx.R0 = ctx.R0 + 8u;
            uint os_1 = ctx.R6;
            uint ot_1 = 0u;
            uint ou_1 = os_1 + ot_1;
            ctx.N = ((int)ou_1) < 0;
            ctx.Z = ou_1 == 0;
            ctx.C = (ou_1 < os_1);
            ctx.V = (((os_1 ^ ou_1) & (ot_1 ^ ou_1)) & 0x80000000) != 0;
            ctx.R1 = ou_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u /*0x20a4174*/, true);
            ctx.R14 = 34271675u /*0x20af1bb*/;
            Recomp.PushActiveCall(34271674u /*0x20af1ba*/);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271674u))
                    return;
            }
            label_0x020af1ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271648u /*0x20af1a0*/, 3, true);
            // Passes the same local pair address to FUN_020A414C through a flag-setting move of
            // R6.
            uint ov_1 = ctx.R6;
            uint ow_1 = 0u;
            uint ox_1 = ov_1 + ow_1;
            ctx.N = ((int)ox_1) < 0;
            ctx.Z = ox_1 == 0;
            ctx.C = (ox_1 < ov_1);
            ctx.V = (((ov_1 ^ ox_1) & (ow_1 ^ ox_1)) & 0x80000000) != 0;
            ctx.R0 = ox_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u /*0x20a414c*/, true);
            ctx.R14 = 34271681u /*0x20af1c1*/;
            Recomp.PushActiveCall(34271680u /*0x20af1c0*/);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271680u))
                    return;
            }
            label_0x020af1c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271680u /*0x20af1c0*/, 4, true);
            // Second loop: j in R6 runs from 0 while j < [R5+44] (signed), with the bound cached
            // at [SP+8]. A zero or negative bound runs no passes.
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34271710u /*0x20af1de*/, true);
            goto label_0x020af1de;
            label_0x020af1c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271680u /*0x20af1c0*/, 10, true);
            Recomp.NoteBlock(ctx, 34271688u /*0x20af1c8*/);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34271688u /*0x20af1c8*/);
            // Each pass calls FUN_020A4174 with R0 = [R4+24] + (R7+R2+j)*8 and R1 = [R5+40] + j*8.
            // For R7=2, R2=3 and j=1, R0 is base+48.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R1 = ctx.R1 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R2 = Loads.Word(ctx.R5 + 40u);
            ctx.R1 = ctx.R6 << 3;
            uint oy_1 = ctx.R2;
            uint oz_1 = ctx.R1;
            uint pa_1 = (uint)(oy_1 + oz_1);
            ctx.N = ((int)pa_1) < 0;
            ctx.Z = pa_1 == 0;
            ctx.C = (pa_1 < oy_1);
            ctx.V = (((oy_1 ^ pa_1) & (oz_1 ^ pa_1)) & 0x80000000) != 0;
            ctx.R1 = pa_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u /*0x20a4174*/, true);
            ctx.R14 = 34271709u /*0x20af1dd*/;
            Recomp.PushActiveCall(34271708u /*0x20af1dc*/);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271708u))
                    return;
            }
            label_0x020af1dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271680u /*0x20af1c0*/, 1, true);
            // Advances j and falls into the loop condition.
            ctx.R6 = ctx.R6 + 1u;
            label_0x020af1de:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271680u /*0x20af1c0*/, 1, true) + CPUTiming.FetchCycles(34271712u /*0x20af1e0*/, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint pb_1 = ctx.R6;
            uint pc_1 = ctx.R0;
            uint pd_1 = (uint)(pb_1 - pc_1);
            ctx.N = ((int)pd_1) < 0;
            ctx.V = (((pb_1 ^ pc_1) & (pb_1 ^ pd_1)) & 0x80000000) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271688u /*0x20af1c8*/, true);
                goto label_0x020af1c8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271712u /*0x20af1e0*/, 4, true);
            // FUN_020A4350 is called only when the record's word at offset 52 equals 0x8006fc0,
            // with R0 = [R4+24] + R7*8 and R1 = [R5+56] + 12. Otherwise the call is skipped.
            ctx.R1 = Loads.Word(ctx.R5 + 52u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271876u /*0x20af2a4*/);
            ctx.R0 = 134283264u /*0x8006fc0*/;
            uint pe_1 = (uint)(ctx.R1 - ctx.R0);
            ctx.Z = pe_1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271738u /*0x20af1fa*/, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34271712u /*0x20af1e0*/, 7, true);
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                ctx.R0 = ctx.R7 << 3;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R5 + 56u);
                uint pf_1 = ctx.R1;
                uint pg_1 = 12u;
                uint ph_1 = (uint)(pf_1 + pg_1);
                ctx.N = ((int)ph_1) < 0;
                ctx.Z = ph_1 == 0;
                ctx.C = (ph_1 < pf_1);
                ctx.V = (((pf_1 ^ ph_1) & (pg_1 ^ ph_1)) & 0x80000000) != 0;
                ctx.R1 = ph_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227024u /*0x20a4350*/, true);
                ctx.R14 = 34271739u /*0x20af1fb*/;
                Recomp.PushActiveCall(34271738u /*0x20af1fa*/);
                Funcs.FUN_020A4350(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34271738u))
                        return;
                }
            }
            label_0x020af1fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271712u /*0x20af1e0*/, 3, true) + CPUTiming.FetchCycles(34271744u /*0x20af200*/, 7, true);
            // Raises the counter at R4+144 by one around the indirect call. The matching decrement
            // is at 0x20af20e, and the entry check fails once the counter has reached 100.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + 1u;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144u;
            Memory.Write32(ctx.R0, ctx.R1);
            // The indirect target is the record's word at offset 60, and R0 carries the object
            // into it.
            ctx.R1 = Loads.Word(ctx.R5 + 60u);
            uint pi_1 = ctx.R4;
            uint pj_1 = 0u;
            uint pk_1 = pi_1 + pj_1;
            ctx.N = ((int)pk_1) < 0;
            ctx.Z = pk_1 == 0;
            ctx.C = (pk_1 < pi_1);
            ctx.V = (((pi_1 ^ pk_1) & (pj_1 ^ pk_1)) & 0x80000000) != 0;
            ctx.R0 = pk_1;
            uint pl_1 = ctx.R1;
            ctx.R14 = 34271759u /*0x20af20f*/;
            // Bit 0 of the target selects Thumb timing in JumpCycles. Recomp.LookupFunc resolves
            // the target to a handler that runs on the same context, and unlike the direct calls
            // it is not wrapped by PushActiveCall.
            Scheduler.Cycles += CPUTiming.JumpCycles(pl_1, (pl_1 & 1) != 0);
            ctx.R14 = 34271759u /*0x20af20f*/;
            Recomp.LookupFunc(pl_1)(ctx);
            // Unwinding out of the indirect call tries to resume at 0x20af20e, and otherwise this
            // routine returns.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271758u))
                    return;
            }
            label_0x020af20e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271744u /*0x20af200*/, 9, true) + CPUTiming.FetchCycles(34271776u /*0x20af220*/, 4, true);
            // Decrements the counter at R4+144 on every path after the call. R5 is zeroed for use
            // as a byte value and a return value.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 144u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R5 = 0u;
            ctx.R2 = ctx.R1 - 1u;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 144u;
            Memory.Write32(ctx.R1, ctx.R2);
            // Clears the byte addressed by the second stack argument. It becomes 1 only when the
            // call's R0 equals the constant loaded next.
            ctx.R1 = Loads.Word(ctx.R13 + 60u);
            Memory.Write8(ctx.R1, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271880u /*0x20af2a8*/);
            // If R0 equals 0xfffffd66, the flag byte is set to 1 and the result is then handled as
            // non-zero at 0x20af248.
            ctx.R1 = 4294966630u /*0xfffffd66*/;
            uint pm_1 = (uint)(ctx.R0 - ctx.R1);
            ctx.Z = pm_1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271792u /*0x20af230*/, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34271776u /*0x20af220*/, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 60u);
                ctx.R2 = 1u;
                Memory.Write8(ctx.R1, (byte)ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(34271816u /*0x20af248*/, true);
                goto label_0x020af248;
            }
            label_0x020af230:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271776u /*0x20af220*/, 2, true);
            // Any other non-negative R0 goes to 0x20af248. A negative R0 takes the cleanup path
            // below and returns 0.
            uint pn_1 = ctx.R0;
            uint po_1 = 0u;
            uint pp_1 = (uint)(pn_1 - po_1);
            ctx.N = ((int)pp_1) < 0;
            ctx.V = (((pn_1 ^ po_1) & (pn_1 ^ pp_1)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271816u /*0x20af248*/, true);
                goto label_0x020af248;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34271776u /*0x20af220*/, 3, true);
            // For a negative result, calls FUN_020AFED0 with the object, then FUN_020B3120.
            uint pq_1 = ctx.R4;
            uint pr_1 = 0u;
            uint ps_1 = pq_1 + pr_1;
            ctx.N = ((int)ps_1) < 0;
            ctx.Z = ps_1 == 0;
            ctx.C = (ps_1 < pq_1);
            ctx.V = (((pq_1 ^ ps_1) & (pr_1 ^ ps_1)) & 0x80000000) != 0;
            ctx.R0 = ps_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275024u /*0x20afed0*/, true);
            ctx.R14 = 34271803u /*0x20af23b*/;
            Recomp.PushActiveCall(34271802u /*0x20af23a*/);
            Funcs.FUN_020AFED0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271802u))
                    return;
            }
            label_0x020af23a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271776u /*0x20af220*/, 3, true) + CPUTiming.FetchCycles(34271808u /*0x20af240*/, 2, true);
            ctx.R0 = ctx.R4;
            // R0 keeps the object, and R4 is advanced by 56 to form R1 for FUN_020B3120. The
            // epilogue restores R4 afterwards.
            ctx.R4 = ctx.R4 + 56u;
            uint pt_1 = ctx.R4;
            uint pu_1 = 0u;
            uint pv_1 = pt_1 + pu_1;
            ctx.N = ((int)pv_1) < 0;
            ctx.Z = pv_1 == 0;
            ctx.C = (pv_1 < pt_1);
            ctx.V = (((pt_1 ^ pv_1) & (pu_1 ^ pv_1)) & 0x80000000) != 0;
            ctx.R1 = pv_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34287904u /*0x20b3120*/, true);
            ctx.R14 = 34271813u /*0x20af245*/;
            Recomp.PushActiveCall(34271812u /*0x20af244*/);
            Funcs.FUN_020B3120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271812u))
                    return;
            }
            label_0x020af244:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271808u /*0x20af240*/, 2, true);
            uint pw_1 = ctx.R5;
            uint px_1 = 0u;
            uint py_1 = pw_1 + px_1;
            ctx.N = ((int)py_1) < 0;
            ctx.Z = py_1 == 0;
            ctx.C = (py_1 < pw_1);
            ctx.V = (((pw_1 ^ py_1) & (px_1 ^ py_1)) & 0x80000000) != 0;
            // R5 was zeroed at 0x20af20e, so this path returns 0.
            ctx.R0 = py_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34271848u /*0x20af268*/, true);
            goto label_0x020af268;
            label_0x020af248:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271808u /*0x20af240*/, 2, true);
            // Chooses R1 for FUN_020A4174. A zero result uses the fixed address 0x219c2f8, and a
            // non-zero result uses the array's last slot, [R4+24] + ([R4+36]-1)*8. For [R4+36]=4,
            // that is base+24.
            uint pz_1 = ctx.R0;
            uint qa_1 = 0u;
            uint qb_1 = (uint)(pz_1 - qa_1);
            ctx.N = ((int)qb_1) < 0;
            ctx.Z = qb_1 == 0;
            ctx.C = (pz_1 >= qa_1);
            ctx.V = (((pz_1 ^ qa_1) & (pz_1 ^ qb_1)) & 0x80000000) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34271832u /*0x20af258*/, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34271808u /*0x20af240*/, 6, true);
                ctx.R0 = Loads.Word(ctx.R4 + 36u);
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                ctx.R0 = ctx.R0 - 1u;
                ctx.R0 = ctx.R0 << 3;
                uint qc_1 = ctx.R1;
                uint qd_1 = ctx.R0;
                uint qe_1 = (uint)(qc_1 + qd_1);
                ctx.N = ((int)qe_1) < 0;
                ctx.Z = qe_1 == 0;
                ctx.C = (qe_1 < qc_1);
                ctx.V = (((qc_1 ^ qe_1) & (qd_1 ^ qe_1)) & 0x80000000) != 0;
                ctx.R1 = qe_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34271834u /*0x20af25a*/, true);
                goto label_0x020af25a;
            }
            label_0x020af258:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271808u /*0x20af240*/, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34271884u /*0x20af2ac*/);
            ctx.R1 = 35288568u /*0x219c2f8*/;
            label_0x020af25a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271808u /*0x20af240*/, 3, true);
            // R0 is the first stack argument, read at SP+56, paired with the R1 chosen above.
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u /*0x20a4174*/, true);
            ctx.R14 = 34271841u /*0x20af261*/;
            Recomp.PushActiveCall(34271840u /*0x20af260*/);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271840u))
                    return;
            }
            label_0x020af260:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271840u /*0x20af260*/, 3, true);
            // Then calls FUN_020AFED0 with the object, and the routine returns 1.
            uint qf_1 = ctx.R4;
            uint qg_1 = 0u;
            uint qh_1 = qf_1 + qg_1;
            ctx.N = ((int)qh_1) < 0;
            ctx.Z = qh_1 == 0;
            ctx.C = (qh_1 < qf_1);
            ctx.V = (((qf_1 ^ qh_1) & (qg_1 ^ qh_1)) & 0x80000000) != 0;
            ctx.R0 = qh_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275024u /*0x20afed0*/, true);
            ctx.R14 = 34271847u /*0x20af267*/;
            Recomp.PushActiveCall(34271846u /*0x20af266*/);
            Funcs.FUN_020AFED0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34271846u))
                    return;
            }
            label_0x020af266:
            Scheduler.Cycles += CPUTiming.FetchCycles(34271840u /*0x20af260*/, 1, true);
            uint returnVal_1 = 1u;
            ctx.N = ((int)returnVal_1) < 0;
            ctx.Z = returnVal_1 == 0;
            ctx.R0 = returnVal_1;
            label_0x020af268:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34271840u /*0x20af260*/, 2, true);
            ctx.R13 = ctx.R13 + 36u;
            uint popBase_0 = ctx.R13;
            uint popAddr_0 = popBase_0;
            ctx.R4 = Memory.Read32(popAddr_0);
            ctx.R5 = Memory.Read32(popAddr_0 + 4u);
            ctx.R6 = Memory.Read32(popAddr_0 + 8u);
            ctx.R7 = Memory.Read32(popAddr_0 + 12u);
            uint returnTarget_0 = Memory.Read32(popAddr_0 + 16u);
            // Subtracts CPUTiming.SequentialSaving for the five consecutive loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr_0, 5, false);
            ctx.R13 = popBase_0 + 20u;
            // Bit 0 of the popped target chooses Thumb or ARM timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget_0, (returnTarget_0 & 1) != 0);
            // A target equal to the entry LR, with bit 0 cleared, is the plain return.
            if ((returnTarget_0 & ~1u) == returnAddress)
                goto label_return;
            // A popped target that matches one of this routine's labels continues at that label,
            // as a branch within the routine.
            switch (returnTarget_0 & ~1u)
            {
                case 34271478u:
                    goto label_0x020af0f6;
                case 34271482u:
                    goto label_0x020af0fa;
                case 34271486u:
                    goto label_0x020af0fe;
                case 34271494u:
                    goto label_0x020af106;
                case 34271504u:
                    goto label_0x020af110;
                case 34271510u:
                    goto label_0x020af116;
                case 34271534u:
                    goto label_0x020af12e;
                case 34271590u:
                    goto label_0x020af166;
                case 34271592u:
                    goto label_0x020af168;
                case 34271602u:
                    goto label_0x020af172;
                case 34271640u:
                    goto label_0x020af198;
                case 34271658u:
                    goto label_0x020af1aa;
                case 34271688u:
                    goto label_0x020af1c8;
                case 34271710u:
                    goto label_0x020af1de;
                case 34271738u:
                    goto label_0x020af1fa;
                case 34271758u:
                    goto label_0x020af20e;
                case 34271792u:
                    goto label_0x020af230;
                case 34271816u:
                    goto label_0x020af248;
                case 34271832u:
                    goto label_0x020af258;
                case 34271834u:
                    goto label_0x020af25a;
                case 34271848u:
                    goto label_0x020af268;
            }
            // Any other target inside 0x20af0d2 up to 0x20af290 has no label, so Recomp.JumpError
            // is thrown.
            if ((returnTarget_0 & ~1u) >= 34271442 && (returnTarget_0 & ~1u) < 34271888)
                throw Recomp.JumpError("FUN_020AF0D0", 34271850u /*0x20af26a*/, returnTarget_0);
            // A target outside the routine goes through Recomp.IndirectJump, then Recomp.TailJump
            // with the LR saved just before it and the entry return address.
            uint savedR14_0 = ctx.R14;
            Recomp.IndirectJump(ctx, returnTarget_0);
            Recomp.TailJump(ctx, savedR14_0, returnAddress);
            // Copies bit 0 of the return target into CPSR bit 5, the Thumb state bit, before
            // control goes back to the host caller.
            label_return:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget_0 & 1u) << 5), 255);
        }
    }
}
