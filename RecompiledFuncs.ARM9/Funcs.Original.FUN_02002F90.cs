/*
 * Calls FUN_02002FC0 with the arguments shifted. R0 is passed through, R1 becomes 0x7FFFFFFF, R2
 * takes the caller's R1, and R3 takes the caller's R2. R4 and the return address are kept on the
 * stack around the call, restored afterwards, and the function then returns to the saved address.
 * If the call unwinds and cannot resume here, the function exits without restoring either.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.Shifter;
using RecompiledFuncs.ARM9;
using RecompiledFuncs;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02002F90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002F90);
            var ret_lr = ctx.R14 & ~1U;
            // A pending resume at 0x2002F9E, the point right after the call, skips the push and
            // the call and runs only the epilogue. The epilogue relies on the stack still holding
            // the pushed R4 and return address.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x2002F9E)))
            {
                Cycles += FetchCycles(0x2002F80, 7, true);
                Recomp.NoteBlock(ctx, 0x2002F90);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002F90); }
                // Pushes R4 at SP-8 and R14 at SP-4, then lowers SP by 8. The epilogue reads them
                // back in the same order.
                var _sp_2002F90 = ctx.R13;
                var _addr_2002F90 = _sp_2002F90 - 8;
                NTRModern.ARM9.Memory.Write32(_addr_2002F90, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_addr_2002F90 + 4, ctx.R14);
                Cycles -= SequentialSaving(_addr_2002F90, 2, true);
                ctx.R13 = _sp_2002F90 - 8;
                ctx.R4 = ctx.R1;
                ctx.R3 = ctx.R2;
                Cycles += ReadWordCycles(0x2002FA0);
                ctx.R1 = 0x7FFFFFFF;
                // This is an add of zero that also sets flags: R2 gets the caller's R1 with N and
                // Z from its value. C and V always come out false.
                ctx.N = (int)(ctx.R4 + 0) < 0;
                ctx.Z = (ctx.R4 + 0) == 0;
                ctx.C = (ctx.R4 + 0) < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 0)) & (0 ^ (ctx.R4 + 0))) < 0;
                ctx.R2 = ctx.R4 + 0;
                Cycles += JumpCycles(0x2002FC0, true);
                // 0x2002F9F is the resume point with the Thumb bit set, so the callee returns here
                // in Thumb state.
                ctx.R14 = 0x2002F9F;
                Recomp.PushActiveCall(0x2002F9E);
                Funcs.FUN_02002FC0(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues here only if TryResumeAt accepts 0x2002F9E.
                // Otherwise it returns at once, leaving R4 and SP as the callee left them.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2002F9E)) { return; }
            }
            Cycles += 1U + FetchCycles(0x2002F80, 1, true);
            var _sp = ctx.R13;
            var _addr = _sp;
            // Pops R4 and the saved return address from the stack, then raises SP by 8 to undo the
            // push.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_addr);
            var _ret_tmp = NTRModern.ARM9.Memory.Read32(_addr + 4);
            Cycles -= SequentialSaving(_addr, 2, false);
            ctx.R13 = _sp + 8;
            Cycles += JumpCycles(_ret_tmp, (_ret_tmp & 1) != 0);
            if ((_ret_tmp & ~1U) != ret_lr)
            {
                // Targets from 0x2002F92 through 0x2002FA3 lie inside this function and raise an
                // error.
                if (((_ret_tmp & ~1U) - 0x2002F92) < 0x12)
                {
                    throw Recomp.JumpError("FUN_02002F90", 0x2002F9E, _ret_tmp);
                }
                var ret_lr2 = ctx.R14;
                Recomp.IndirectJump(ctx, _ret_tmp);
                Recomp.TailJump(ctx, ret_lr2, ret_lr);
            }
            // The Thumb bit comes from bit 0 of the popped return address, not from R14.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((_ret_tmp & 1U) << 5), 0xFF);
        }
    }
}
