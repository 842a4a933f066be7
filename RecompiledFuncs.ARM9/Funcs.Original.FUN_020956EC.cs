/*
 * Runs the ARM routine at 0x020956ec. It keeps its argument R0 in R7, calls FUN_02026E04, and
 * reads a step and a count from the two words the result points to. It then walks that many
 * entries starting at the argument, a step apart, and for each entry loads a function address
 * through two pointer reads and calls it via Recomp.LookupFunc. Finally it calls FUN_02026CE8 with
 * the argument and returns. R3 to R7 and R14 are saved on entry and restored at exit, and the loop
 * state lives in R4 to R6 across every call.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static Funcs;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original Address: 0x020956ec - 0x02095714
        /// </summary>
        public static void FUN_020956EC(RecompContext ctx)
        {
            Recomp.NoteEntry(34166508u); // 0x020956ec
            // The caller's return address, with bit 0 cleared, is kept so the exit can tell a
            // plain return from a redirected one.
            uint _dtCaller_2 = (ctx.R14 & 4294967294u);
            // Each of the five resume addresses maps to the code after a call or to the loop test.
            // A match skips everything before that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34166516u))
                {
                    goto resume_0xcdb314;
                }
                if (Recomp.TakePendingResume(34166524u))
                {
                    goto resume_0xcdb31c;
                }
                if (Recomp.TakePendingResume(34166532u))
                {
                    goto resume_0xcdb324;
                }
                if (Recomp.TakePendingResume(34166536u))
                {
                    goto resume_0xcdb328;
                }
                if (Recomp.TakePendingResume(34166546u))
                {
                    goto resume_0xcdb332;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34166496u, 4, true); // 0x020956e8 - 0x020956ec
            Recomp.NoteBlock(ctx, 34166508u); // 0x020956ec
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34166508u);
            }

            // The six registers go to SP-24 through SP-4 in ascending order, the same offsets the
            // pop at exit reads.
            uint _dt_tmp_3 = ctx.R13;
            uint _dt_addr_3 = _dt_tmp_3 - 0x18u;
            Memory.Write32(_dt_addr_3, ctx.R3);
            Memory.Write32(_dt_addr_3 + 4u, ctx.R4);
            Memory.Write32(_dt_addr_3 + 8u, ctx.R5);
            Memory.Write32(_dt_addr_3 + 12u, ctx.R6);
            Memory.Write32(_dt_addr_3 + 16u, ctx.R7);
            Memory.Write32(_dt_addr_3 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dt_addr_3, 6, true); // stmdb sp! {r3, r4, r5, r6, r7, r14}
            ctx.R13 -= 0x18u; // 0x020956ec
            uint _add_tmp_2_0 = ctx.R0;
            uint _add_op_2_0 = 0u;
            uint _add_res_2_0 = _add_tmp_2_0 + _add_op_2_0;
            ctx.N = (int)_add_res_2_0 < 0; // 0x020956f0 - 0x020956f4
            ctx.Z = _add_res_2_0 == 0u; // 0x020956f0 - 0x020956f4
            ctx.C = _add_res_2_0 < _add_tmp_2_0; // 0x020956f0 - 0x020956f4
            ctx.V = (int)((_add_tmp_2_0 ^ _add_res_2_0) & (_add_op_2_0 ^ _add_res_2_0)) < 0; // 0x020956f0 - 0x020956f4
            // R7 keeps the argument for the whole function. It serves both as the first entry's
            // address and as FUN_02026CE8's argument.
            ctx.R7 = _add_res_2_0; // 0x020956f0 - 0x020956f4
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true); // 0x020956f4
            ctx.R14 = 34166517u; // 0x020956f4
            Recomp.PushActiveCall(34166516u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34166516u))
            {
                return;
            }

            resume_0xcdb314:
            Scheduler.Cycles += CPUTiming.FetchCycles(34166496u, 4, true); // 0x020956f8 - 0x020956fc
            ctx.R4 = ctx.R7; // 0x020956f8 - 0x020956fc
            // R0 here is what FUN_02026E04 left. Its first word becomes the step R6 and its second
            // the count R5. Control then goes straight to the count test, so a count of 0 makes no
            // indirect calls.
            ctx.R6 = Loads.Word(ctx.R0); // 0x020956fc
            ctx.R5 = Loads.Word(ctx.R0 + 4u); // 0x02095700
            Scheduler.Cycles += CPUTiming.JumpCycles(34166536u, true); // 0x02095700
            goto block_0xcdb328;

            resume_0xcdb31c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34166496u, 2, true) + CPUTiming.FetchCycles(34166528u, 2, true); // 0x02095700
            // Each loop pass charges its own fetch cycles and services scheduler events once
            // Cycles reaches NextEvent.
            Recomp.NoteBlock(ctx, 34166524u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34166524u);
            }

            uint _add_tmp_1_0 = ctx.R4;
            uint _add_op_1_0 = 0u;
            uint _add_res_1_0 = _add_tmp_1_0 + _add_op_1_0;
            ctx.N = (int)_add_res_1_0 < 0; // 0x02095704 - 0x02095708
            ctx.Z = _add_res_1_0 == 0u; // 0x02095704 - 0x02095708
            ctx.C = _add_res_1_0 < _add_tmp_1_0; // 0x02095704 - 0x02095708
            ctx.V = (int)((_add_tmp_1_0 ^ _add_res_1_0) & (_add_op_1_0 ^ _add_res_1_0)) < 0; // 0x02095704 - 0x02095708
            ctx.R0 = _add_res_1_0; // 0x02095704 - 0x02095708
            // The entry's first word is a pointer, and the first word at that pointer is the
            // function address to call.
            ctx.R1 = Loads.Word(ctx.R0); // 0x02095708
            ctx.R1 = Loads.Word(ctx.R1); // 0x02095710
            uint _1_0 = ctx.R1;
            ctx.R14 = 34166533u; // 0x02095714
            Scheduler.Cycles += CPUTiming.JumpCycles(_1_0, (_1_0 & 1) != 0); // 0x02095714
            ctx.R14 = 34166533u; // 0x02095714
            // The call goes to whatever LookupFunc returns for that address, with no
            // PushActiveCall bracket around it. R14 holds the return point with bit 0 set.
            Recomp.LookupFunc(_1_0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34166532u))
            {
                return;
            }

            resume_0xcdb324:
            Scheduler.Cycles += CPUTiming.FetchCycles(34166528u, 2, true); // 0x02095714
            // Worked example: with R7 = A, R6 = 0x10 and R5 = 3, the calls use A, A+0x10 and
            // A+0x20, and then R5 reaches 0.
            ctx.R4 = ctx.R4 + ctx.R6; // 0x02095714
            ctx.R5 = ctx.R5 - 0x1u; // 0x02095718

            resume_0xcdb328:
            block_0xcdb328: // 0x0209571c
            Scheduler.Cycles += CPUTiming.FetchCycles(34166528u, 2, true); // 0x0209571c - 0x02095720
            // Only Z is computed, since the test just checks whether the count has reached 0.
            uint _cmp_dn_0 = ctx.R5; // 0x0209571c - 0x02095720
            ctx.Z = _cmp_dn_0 == 0u; // 0x0209571c - 0x02095720
            if (!ctx.Z) // 0x02095720
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34166524u, true); // 0x02095720
                goto resume_0xcdb31c;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34166528u, 3, true); // 0x02095724 - 0x02095728
            uint _add_tmp_1 = ctx.R7;
            uint _add_op_1 = 0u;
            uint _add_res_1 = _add_tmp_1 + _add_op_1;
            ctx.N = (int)_add_res_1 < 0; // 0x02095724 - 0x02095728
            ctx.Z = _add_res_1 == 0u; // 0x02095724 - 0x02095728
            ctx.C = _add_res_1 < _add_tmp_1; // 0x02095724 - 0x02095728
            ctx.V = (int)((_add_tmp_1 ^ _add_res_1) & (_add_op_1 ^ _add_res_1)) < 0; // 0x02095724 - 0x02095728
            // Adding 0 puts the argument back in R0 for FUN_02026CE8. C and V always come out
            // false.
            ctx.R0 = _add_res_1; // 0x02095724 - 0x02095728
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true); // 0x02095728
            ctx.R14 = 34166547u; // 0x02095728
            Recomp.PushActiveCall(34166546u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34166546u))
            {
                return;
            }

            resume_0xcdb332:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34166528u, 1, true); // 0x02095728
            // Restores R3 to R7 from the saved frame, keeps the return address in a local, and
            // moves SP up by 24.
            uint _dt_tmp_2_0 = ctx.R13;
            uint _dt_addr_2_0 = _dt_tmp_2_0;
            ctx.R3 = Memory.Read32(_dt_addr_2_0);
            ctx.R4 = Memory.Read32(_dt_addr_2_0 + 4u);
            ctx.R5 = Memory.Read32(_dt_addr_2_0 + 8u);
            ctx.R6 = Memory.Read32(_dt_addr_2_0 + 12u);
            ctx.R7 = Memory.Read32(_dt_addr_2_0 + 16u);
            uint _dt_2_0 = Memory.Read32(_dt_addr_2_0 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dt_addr_2_0, 6, false); // ldmia sp!, {r3, r4, r5, r6, r7, r14}
            ctx.R13 = _dt_tmp_2_0 + 0x18u; // 0x0209572c
            Scheduler.Cycles += CPUTiming.JumpCycles(_dt_2_0, (_dt_2_0 & 1) != 0); // 0x0209572c
            if ((_dt_2_0 & 4294967294u) != _dtCaller_2)
            {
                // A return address on one of these three points re-enters the loop rather than
                // leaving. 0x020956fc goes to the loop body, 0x02095704 to the pointer and count
                // update, and 0x02095708 to the count test.
                switch (_dt_2_0 & 4294967294u)
                {
                    case 0x020956fcu: goto resume_0xcdb31c;
                    case 0x02095704u: goto resume_0xcdb324;
                    case 0x02095708u: goto block_0xcdb328;
                }

                // This is true only for 0x020956ee through 0x02095713. For example, 0x02095700
                // minus 0x020956ee is 0x12, below 0x26, and raises JumpError. Addresses handled by
                // the switch never get here.
                if ((_dt_2_0 & 4294967294u) - 0x020956eeu < 0x26u)
                {
                    throw Recomp.JumpError("FUN_020956EC", 34166546u, _dt_2_0);
                }
                // R14 is read before IndirectJump and passed to TailJump together with the entry
                // caller address.
                uint _dt_2 = ctx.R14;
                Recomp.IndirectJump(ctx, _dt_2_0);
                Recomp.TailJump(ctx, _dt_2, _dtCaller_2);
            }

            // Copies bit 0 of the return address into the CPSR Thumb bit, changing only the low
            // byte.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dt_2_0 & 0x1u) << 5, mask: 0xff);
        }
    }
}
