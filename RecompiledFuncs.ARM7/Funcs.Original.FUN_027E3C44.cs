/*
 * Brackets two halfword stores between FUN_038050B8 and FUN_0380506C, using the R0 returned by the
 * first call as the destination: R11 goes to offset 0 and R6 to offset 2. It then runs straight
 * into FUN_027E3C54, whose entry address equals the R14 set before the second call.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E3C44(RecompContext ctx) {
            Recomp.NoteEntry(41827396u);
            // Only the return point of the first call can be resumed in this function.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41827400u)) goto resume_1;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 41827396u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41827396u);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 41827400u;
            Recomp.PushActiveCall(41827400u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827400u)) return;
        resume_1:
            Scheduler.Cycles += 40;
            Memory.Write16(ctx.R0, (ushort)ctx.R11);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += 4;
            ctx.R14 = 41827412u;
            Recomp.PushActiveCall(41827412u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827412u)) return;
            Funcs.FUN_027E3C54(ctx);  // tail call
        }
    }
}
