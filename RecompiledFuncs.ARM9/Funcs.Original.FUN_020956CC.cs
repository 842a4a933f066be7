/*
 * Runs the ARM routine at 0x020956cc against the shared register context and memory. It keeps its
 * argument R0 in R4 and calls FUN_0201AC5C with R0 advanced by 0x18 and constants in R1 to R3. It
 * then calls FUN_0202B05C with the argument and hands the argument back in R0. R4 and R14 are
 * pushed on entry and popped at exit, and cycle costs are charged to Scheduler.Cycles as each step
 * runs.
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
        /// Original Address: 0x020956cc - 0x020956ec
        /// </summary>
        public static void FUN_020956CC(RecompContext ctx)
        {
            Recomp.NoteEntry(34166476u); // 0x020956cc
            // The caller's return address, with bit 0 cleared, is taken before anything changes
            // R14. The exit code compares the popped return address against it to tell a plain
            // return from a redirected one.
            uint _dtCaller_1 = (ctx.R14 & 4294967294u);
            // If a pending resume matches the address after one of the two calls, execution jumps
            // straight past that call, skipping the prologue and all earlier work.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34166494u))
                {
                    goto resume_0xcdb2e4;
                }
                if (Recomp.TakePendingResume(34166500u))
                {
                    goto resume_0xcdb300;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34166464u, 9, true); // 0x020956c0 - 0x020956cc
            Recomp.NoteBlock(ctx, 34166476u); // 0x020956cc
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34166476u);
            }

            // Pushes R4 then R14 at SP-8 and SP-4. The pop at exit reads them back from the same
            // two offsets.
            uint _dt_tmp_0 = ctx.R13;
            uint _dt_addr_0 = _dt_tmp_0 - 0x8u;
            Memory.Write32(_dt_addr_0, ctx.R4);
            Memory.Write32(_dt_addr_0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dt_addr_0, 2, true); // stmdb sp! {r4, r14}
            ctx.R13 -= 0x8u; // 0x020956cc
            ctx.R2 = 0x69u; // 0x020956d0
            // R4 holds the incoming argument across both calls, and the two later adds of 0 copy
            // it back into R0.
            ctx.R4 = ctx.R0; // 0x020956d4
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34166504u);
            ctx.R3 = 0x0202fa5du; // 0x020956d8
            uint _add_tmp_0 = ctx.R0;
            uint _add_op_0 = 0x18u;
            uint _add_res_0 = _add_tmp_0 + _add_op_0;
            ctx.V = (int)((_add_tmp_0 ^ _add_res_0) & (_add_op_0 ^ _add_res_0)) < 0; // 0x020956dc
            ctx.R0 = _add_res_0; // 0x020956dc
            ctx.R1 = 0x17u; // 0x020956e0
            uint _lsl_tmp_0 = ctx.R2;
            uint _lsl_result_0 = _lsl_tmp_0 << 0x2;
            ctx.N = (int)_lsl_result_0 < 0; // 0x020956e4 - 0x020956e8
            ctx.Z = _lsl_result_0 == 0u; // 0x020956e4 - 0x020956e8
            // C takes the last bit shifted out, which for a shift by 2 is bit 30 of the source.
            // With 0x69 that bit is clear, so R2 becomes 0x1A4 with N, Z and C all false.
            ctx.C = (_lsl_tmp_0 & (1u << (32 - 0x2))) != 0; // 0x020956e4 - 0x020956e8
            ctx.R2 = _lsl_result_0; // 0x020956e4 - 0x020956e8
            Scheduler.Cycles += CPUTiming.JumpCycles(33664092u, true); // 0x020956ec
            ctx.R14 = 34166495u; // 0x020956ec
            Recomp.PushActiveCall(34166494u);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress that cannot resume here, the function
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34166494u))
            {
                return;
            }

            resume_0xcdb2e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34166464u, 1, true) + CPUTiming.FetchCycles(34166496u, 2, true); // 0x020956ec
            uint _add_tmp_1 = ctx.R4;
            uint _add_op_1 = 0u;
            // Adding 0 copies R4 into R0. N and Z reflect that value, while C and V always come
            // out false.
            uint _add_res_1 = _add_tmp_1 + _add_op_1;
            ctx.N = (int)_add_res_1 < 0; // 0x020956f0 - 0x020956f4
            ctx.Z = _add_res_1 == 0u; // 0x020956f0 - 0x020956f4
            ctx.C = _add_res_1 < _add_tmp_1; // 0x020956f0 - 0x020956f4
            ctx.V = (int)((_add_tmp_1 ^ _add_res_1) & (_add_op_1 ^ _add_res_1)) < 0; // 0x020956f0 - 0x020956f4
            ctx.R0 = _add_res_1; // 0x020956f0 - 0x020956f4
            Scheduler.Cycles += CPUTiming.JumpCycles(33730652u, true); // 0x020956f4
            ctx.R14 = 34166501u; // 0x020956f4
            Recomp.PushActiveCall(34166500u);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34166500u))
            {
                return;
            }

            resume_0xcdb300:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34166496u, 2, true); // 0x020956f4
            uint _add_tmp_2 = ctx.R4;
            uint _add_op_2 = 0u;
            uint _add_res_2 = _add_tmp_2 + _add_op_2;
            ctx.N = (int)_add_res_2 < 0; // 0x020956f8 - 0x020956fc
            ctx.Z = _add_res_2 == 0u; // 0x020956f8 - 0x020956fc
            ctx.C = _add_res_2 < _add_tmp_2; // 0x020956f8 - 0x020956fc
            ctx.V = (int)((_add_tmp_2 ^ _add_res_2) & (_add_op_2 ^ _add_res_2)) < 0; // 0x020956f8 - 0x020956fc
            ctx.R0 = _add_res_2; // 0x020956f8 - 0x020956fc
            // The popped return address goes into a local rather than ctx.R14, and SP moves up by
            // 8 to its value on entry.
            uint _dt_tmp_2 = ctx.R13;
            uint _dt_addr_2 = _dt_tmp_2;
            ctx.R4 = Memory.Read32(_dt_addr_2);
            uint _dt_0 = Memory.Read32(_dt_addr_2 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dt_addr_2, 2, false); // ldmia sp!, {r4, r14}
            ctx.R13 = _dt_tmp_2 + 0x8u; // 0x020956fc
            Scheduler.Cycles += CPUTiming.JumpCycles(_dt_0, (_dt_0 & 1) != 0); // 0x020956fc
            if ((_dt_0 & 4294967294u) != _dtCaller_1)
            {
                // Unsigned subtraction makes this true only for 0x020956ce through 0x020956eb,
                // inside this function's own body. For example, 0x020956e0 gives 0x12, below 0x1e,
                // and raises JumpError, while a lower address wraps to a huge value and passes.
                if ((_dt_0 & 4294967294u) - 0x020956ceu < 0x1eu)
                {
                    throw Recomp.JumpError("FUN_020956CC", 34166502u, _dt_0);
                }
                // The current R14 is read before IndirectJump runs and is passed to TailJump with
                // the entry caller address.
                uint _dt_1 = ctx.R14;
                Recomp.IndirectJump(ctx, _dt_0);
                Recomp.TailJump(ctx, _dt_1, _dtCaller_1);
            }

            // Copies bit 0 of the return address into CPSR bit 5 (the Thumb state flag). Mask 0xff
            // writes only the low control byte.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dt_0 & 0x1u) << 5, mask: 0xff);
        }
    }
}
