/*
 * Spills R0 to R3 and then R4 and the return address onto the stack. It calls FUN_02002FC0 with R0
 * and R1 unchanged, R2 set to the caller's R2, and R3 pointing at the saved R3 slot. Any words the
 * caller placed on the stack follow that slot directly, so R3 walks from the fourth argument into
 * the stacked ones. Afterwards it restores R4, drops all six words and returns to the saved
 * address.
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
        public static void FUN_02002FA4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002FA4);
            var ret_lr = ctx.R14 & ~1U;
            // A pending resume at 0x2002FB6 skips the spills and the call. The epilogue expects
            // all six saved words still on the stack.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x2002FB6)))
            {
                Cycles += FetchCycles(0x2002FA0, 9, true);
                Recomp.NoteBlock(ctx, 0x2002FA4);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002FA4); }
                // Stores R0 to R3 at SP-16 through SP-4, just below the caller's stacked
                // arguments.
                var _sp_2002FA4 = ctx.R13;
                var _addr_2002FA4 = _sp_2002FA4 - 16;
                NTRModern.ARM9.Memory.Write32(_addr_2002FA4, ctx.R0);
                NTRModern.ARM9.Memory.Write32(_addr_2002FA4 + 4, ctx.R1);
                NTRModern.ARM9.Memory.Write32(_addr_2002FA4 + 8, ctx.R2);
                NTRModern.ARM9.Memory.Write32(_addr_2002FA4 + 12, ctx.R3);
                Cycles -= SequentialSaving(_addr_2002FA4, 4, true);
                ctx.R13 = _sp_2002FA4 - 16;
                // Saves R4 and R14 below the argument block. SP now sits 24 bytes under its entry
                // value.
                var _sp_2002FA4_2 = ctx.R13;
                var _addr_2002FA4_2 = _sp_2002FA4_2 - 8;
                NTRModern.ARM9.Memory.Write32(_addr_2002FA4_2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_addr_2002FA4_2 + 4, ctx.R14);
                Cycles -= SequentialSaving(_addr_2002FA4_2, 2, true);
                ctx.R13 = _sp_2002FA4_2 - 8;
                // SP+16 is the saved R2 slot, aligned down to 4 bytes. For example, an entry SP of
                // 0x2000100 gives SP 0x20000E8, R4 = 0x20000F8 and R3 = 0x20000FC, the saved R3
                // slot.
                ctx.R4 = ctx.R13 + 16;
                ctx.R3 = 3;
                ctx.R4 = ctx.R4 & ~ctx.R3;
                // R2 is reloaded from its saved slot, which leaves it equal to the incoming R2.
                ctx.R2 = Word(ctx.R13 + 16);
                ctx.N = (int)(ctx.R4 + 4) < 0;
                ctx.Z = (ctx.R4 + 4) == 0;
                ctx.C = (ctx.R4 + 4) < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 4)) & (4 ^ (ctx.R4 + 4))) < 0;
                ctx.R3 = ctx.R4 + 4;
                Cycles += JumpCycles(0x2002FC0, true);
                // 0x2002FB7 is the resume address with the Thumb bit set.
                ctx.R14 = 0x2002FB7;
                Recomp.PushActiveCall(0x2002FB6);
                Funcs.FUN_02002FC0(ctx);
                Recomp.PopActiveCall();
                // If unwinding is not resumed at 0x2002FB6, the function returns without restoring
                // R4 or the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2002FB6)) { return; }
            }
            // Pops R4, then pops the saved return address into R3, and skips the 16-byte argument
            // block. Together this returns SP to its entry value, 24 bytes up.
            Cycles += 2U + FetchCycles(0x2002FA0, 4, true);
            var _sp = ctx.R13;
            var _addr = _sp;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_addr);
            ctx.R13 = _sp + 4;
            var _sp_2 = ctx.R13;
            var _addr_2 = _sp_2;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_addr_2);
            ctx.R13 = _sp_2 + 4;
            ctx.R13 = ctx.R13 + 16;
            Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~1U) != ret_lr)
            {
                // Targets from 0x2002FA6 through 0x2002FBD lie inside this function and raise an
                // error.
                if (((ctx.R3 & ~1U) - 0x2002FA6) < 0x18)
                {
                    throw Recomp.JumpError("FUN_02002FA4", 0x2002FBC, ctx.R3);
                }
                var ret_lr2 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, ret_lr2, ret_lr);
            }
            // The Thumb bit follows bit 0 of the return address popped into R3.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R3 & 1U) << 5), 0xFF);
        }
    }
}
