/*
 * Saves R4 and R14, keeps the argument R0 in R4 across a call to FUN_020CF3B4, then returns that
 * same argument in R0 and restores R4. There is one resume point, right after the call. When that
 * resume is pending, the whole entry block, push included, is skipped and only the epilogue runs.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BB434(RecompContext ctx) {
            Recomp.NoteEntry(0x020BB434);
            uint __savedTag14 = ctx.R14 & ~(uint)1;
            uint __oldSp;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020BB43CU)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB420U, 4, true);
            Recomp.NoteBlock(ctx, 0x020BB434);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BB434);
            __oldSp = ctx.R13;
            uint __storeSp = __oldSp - 0x8U;
            Memory.Write32(__storeSp, ctx.R4);
            Memory.Write32(__storeSp + 0x4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__storeSp, 2, true);
            ctx.R13 = __oldSp - 0x8U;
            // Adding zero copies R0 into R4 and sets N and Z from it; C and V come out 0.
            uint __lhs_0 = ctx.R0, __rhs_0 = 0; uint __v1 = __lhs_0 + __rhs_0; ctx.N = (int)__v1 < 0; ctx.Z = __v1 == 0U; ctx.C = __v1 < __lhs_0; ctx.V = (int)((__lhs_0 ^ __v1) & (__rhs_0 ^ __v1)) < 0;
            ctx.R4 = __v1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4U, true); 
            ctx.R14 = 0x020BB43DU;
            Recomp.PushActiveCall(0x020BB43CU);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB43CU)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BB420U, 2, true);
            // R0 = R4 makes the routine return its own argument, whatever FUN_020CF3B4 left in R0.
            uint __lhs_10 = ctx.R4, __rhs_10 = 0; uint __v11 = __lhs_10 + __rhs_10; ctx.N = (int)__v11 < 0; ctx.Z = __v11 == 0U; ctx.C = __v11 < __lhs_10; ctx.V = (int)((__lhs_10 ^ __v11) & (__rhs_10 ^ __v11)) < 0;
            ctx.R0 = __v11;
            uint __sp12 = ctx.R13;
            uint __lsp8 = __sp12;
            // The restore reads the two words pushed at entry, so on a resume the frame at ctx.R13
            // must still be that push.
            ctx.R4 = Memory.Read32(__lsp8);
            uint __d12 = Memory.Read32(__lsp8 + 0x4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__lsp8, 2, false);
            ctx.R13 = __sp12 + 0x8U;
            // A changed return target inside 0x020BB436 to 0x020BB43F raises JumpError; one
            // outside that range goes through IndirectJump and TailJump.
            Scheduler.Cycles += CPUTiming.JumpCycles(__d12, (__d12 & 1) != 0); if ((__d12 & ~(uint)1) != (__savedTag14 & ~(uint)1)) { if ((__d12 & ~(uint)1) >= 0x020BB436U) if ((__d12 & ~(uint)1) < 0x020BB440U) throw Recomp.JumpError("FUN_020BB434", 0x020BB43EU, __d12); uint __t14 = ctx.R14; Recomp.IndirectJump(ctx, __d12); Recomp.TailJump(ctx, __t14, __savedTag14); }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__d12 & 0x1U) << 5), 0xFF);
            return;
        }
    }
}
