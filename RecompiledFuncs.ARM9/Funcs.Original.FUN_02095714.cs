/*
 * Runs the ARM routine at 0x02095714. It keeps its argument R0 in R4, calls FUN_020C48BC, and
 * returns the argument in R0 whatever the call left there. R4 and R14 are pushed on entry and
 * popped at exit.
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
        /// Original Address: 0x02095714 - 0x0209577c
        /// </summary>
        public static void FUN_02095714(RecompContext ctx)
        {
            Recomp.NoteEntry(34166548u); // 0x02095714
            // The caller's return address, with bit 0 cleared, is kept for the exit comparison.
            uint _dtCaller_3 = (ctx.R14 & 4294967294u);
            // The prologue and call run unless a pending resume matches the address after the
            // call, in which case execution starts at the epilogue. Short-circuiting means
            // TakePendingResume is consulted only when a resume is pending.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34166556u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34166528u, 4, true); // 0x02095714
                Recomp.NoteBlock(ctx, 34166548u); // 0x02095714
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34166548u);
                }

                uint _dt_tmp_3_0 = ctx.R13;
                uint _dt_addr_3_0 = _dt_tmp_3_0 - 0x8u;
                Memory.Write32(_dt_addr_3_0, ctx.R4);
                Memory.Write32(_dt_addr_3_0 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_dt_addr_3_0, 2, true); // stmdb sp! {r4, r14}
                ctx.R13 -= 0x8u; // 0x02095714
                uint _add_tmp_2_1 = ctx.R0;
                uint _add_op_2_1 = 0u;
                uint _add_res_2_1 = _add_tmp_2_1 + _add_op_2_1;
                ctx.N = (int)_add_res_2_1 < 0; // 0x02095718 - 0x0209571c
                ctx.Z = _add_res_2_1 == 0u; // 0x02095718 - 0x0209571c
                ctx.C = _add_res_2_1 < _add_tmp_2_1; // 0x02095718 - 0x0209571c
                ctx.V = (int)((_add_tmp_2_1 ^ _add_res_2_1) & (_add_op_2_1 ^ _add_res_2_1)) < 0; // 0x02095718 - 0x0209571c
                ctx.R4 = _add_res_2_1; // 0x02095718 - 0x0209571c
                Scheduler.Cycles += CPUTiming.JumpCycles(34359484u, true); // 0x0209571c
                ctx.R14 = 34166557u; // 0x0209571c
                Recomp.PushActiveCall(34166556u);
                Funcs.FUN_020C48BC(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the function returns without
                // popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34166556u))
                {
                    return;
                }
            }

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34166528u, 2, true); // 0x0209571c
            uint _add_tmp_1_1 = ctx.R4;
            uint _add_op_1_1 = 0u;
            // Adding 0 copies the saved argument into R0. C and V always come out false.
            uint _add_res_1_1 = _add_tmp_1_1 + _add_op_1_1;
            ctx.N = (int)_add_res_1_1 < 0; // 0x02095720 - 0x02095724
            ctx.Z = _add_res_1_1 == 0u; // 0x02095720 - 0x02095724
            ctx.C = _add_res_1_1 < _add_tmp_1_1; // 0x02095720 - 0x02095724
            ctx.V = (int)((_add_tmp_1_1 ^ _add_res_1_1) & (_add_op_1_1 ^ _add_res_1_1)) < 0; // 0x02095720 - 0x02095724
            ctx.R0 = _add_res_1_1; // 0x02095720 - 0x02095724
            // Pops R4 and the return address from SP and SP+4, then raises SP by 8 to its entry
            // value.
            uint _dt_tmp_4 = ctx.R13;
            uint _dt_addr_4 = _dt_tmp_4;
            ctx.R4 = Memory.Read32(_dt_addr_4);
            uint _dt_3 = Memory.Read32(_dt_addr_4 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dt_addr_4, 2, false); // ldmia sp!, {r4, r14}
            ctx.R13 = _dt_tmp_4 + 0x8u; // 0x02095728
            Scheduler.Cycles += CPUTiming.JumpCycles(_dt_3, (_dt_3 & 1) != 0); // 0x02095728
            if ((_dt_3 & 4294967294u) != _dtCaller_3)
            {
                // This is true only for 0x02095716 through 0x0209571f. For example, 0x0209571c
                // gives 6, below 0xa, and raises JumpError, while any lower address wraps and
                // passes.
                if ((_dt_3 & 4294967294u) - 0x2095716u < 0xau)
                {
                    throw Recomp.JumpError("FUN_02095714", 34166558u, _dt_3);
                }
                // R14 is read before IndirectJump runs and is handed to TailJump with the entry
                // caller address.
                uint _dt_4 = ctx.R14;
                Recomp.IndirectJump(ctx, _dt_3);
                Recomp.TailJump(ctx, _dt_4, _dtCaller_3);
            }

            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state flag, writing
            // only the low byte.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dt_3 & 0x1u) << 5, mask: 0xff);
        }
    }
}
