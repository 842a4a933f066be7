/*
 * Runs one routine on the emulated CPU state in ctx. It keeps the incoming R0 in R4 and calls
 * FUN_020A532C. It then writes that call's result and the saved R0 into a 16-byte stack frame and
 * calls the function whose address is read through the word at 0x0219_C9AC. Finally it passes the
 * saved R0 and the indirect call's result to FUN_020A4490 and returns 1 in R0. Each call is
 * followed by a resume_ label, so a pending resume at entry, or a successful TryResumeAt after
 * unwinding, continues at the matching point instead of starting over.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02038F3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203_8F3C);
            // The low bit of R14 only marks a Thumb return, so it is cleared before the address is
            // compared with the popped PC at the end.
            uint retAddr = ctx.R14 & ~1u;
            // Each TakePendingResume matches one call-return address; if none matches, execution
            // starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203_8F46))
                    goto resume_38F46;
                if (Recomp.TakePendingResume(0x0203_8F56))
                    goto resume_38F56;
                if (Recomp.TakePendingResume(0x0203_8F5E))
                    goto resume_38F5E;
            }

            // entry
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F20, 2, true) + CPUTiming.FetchCycles(0x0203_8F40, 3, true);
            Recomp.NoteBlock(ctx, 0x0203_8F3C);
            // Scheduler events run as soon as the accumulated cycles reach NextEvent, before this
            // block writes to memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203_8F3C);
            // push {r4, lr}
            {
                uint var_sp = ctx.R13;
                uint var_regs = var_sp - 8u;
                Memory.Write32(var_regs, ctx.R4);
                Memory.Write32(var_regs + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_regs, 2, true);
                ctx.R13 = var_sp - 8u;
            }
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // movs r4, r0
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var res = lhs + rhs;
                // Adding 0 can neither carry nor overflow, so C and V always end false; only N and
                // Z depend on R0.
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R4 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_532C, true);
            // bl FUN_020a532c
            ctx.R14 = 0x0203_8F47;
            // If the callee unwinds and TryResumeAt cannot resume at this return address, the
            // method returns at once and skips everything after, including the pop.
            Recomp.PushActiveCall(0x0203_8F46);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F46))
                return;
          resume_38F46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F40, 8, true);
            // sp+0 and sp+8 get FUN_020A532C's result, and sp+4 and sp+12 get the saved R0,
            // filling the 16-byte frame.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_8F64);
            ctx.R0 = 0x0219_C9AC;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            ctx.R1 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // The second load reads 28 bytes past the pointer stored at 0x0219_C9AC to get the
            // call target; R0 still holds 0x0219_C9AC when that target runs.
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            uint callTarget = ctx.R1;
            ctx.R14 = 0x0203_8F57;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0);
            ctx.R14 = 0x0203_8F57;
            // blx r1
            Recomp.LookupFunc(callTarget)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F56))
                return;
          resume_38F56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F40, 4, true);
            ctx.R1 = ctx.R0;
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_4490, true);
            // bl FUN_020a4490
            ctx.R14 = 0x0203_8F5F;
            Recomp.PushActiveCall(0x0203_8F5E);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F5E))
                return;
          resume_38F5E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203_8F40, 1, true) + CPUTiming.FetchCycles(0x0203_8F60, 2, true);
            // mov r0, #0x1
            {
                // Only N and Z are written; C and V keep what the last flag-setting step left.
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1u;
            }
            // add sp, #0x10
            ctx.R13 = ctx.R13 + 16u;
            // pop {r4, pc}
            uint jumpTarget;
            {
                uint var_sp = ctx.R13;
                uint var_regs = var_sp;
                ctx.R4 = Memory.Read32(var_regs);
                jumpTarget = Memory.Read32(var_regs + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_regs, 2, false);
                ctx.R13 = var_sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                // When the popped address differs from the entry R14, 0x0203_8F56 re-enters at its
                // label. Any other address from 0x0203_8F3E to 0x0203_8F67 throws, because only
                // those give an unsigned offset below 42; for example, 0x0203_8F47 gives 8.
                // Everything else goes through IndirectJump and then TailJump.
                if ((jumpTarget & ~1u) != retAddr)
                {
                    if ((jumpTarget & ~1u) == 0x0203_8F56)
                        goto resume_38F56;
                    if ((jumpTarget & ~1u) - 0x0203_8F3Eu < 42u)
                        throw Recomp.JumpError("FUN_02038F3C", 0x0203_8F62, jumpTarget);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, savedLr, retAddr);
                }
            }
            // set the Thumb state from the return address
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget & 1u) << 5), 0xFF);
        }
    }
}
