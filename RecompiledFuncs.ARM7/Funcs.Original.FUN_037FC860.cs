/*
 * Takes a value in R0 and keeps it in R6, calls FUN_037FE584 and keeps its result in R4, then
 * loads a structure into R5 through the literal at 0x037FC8B0 and offset 8. If the value is
 * nonzero, it is stored at offset 92 and passed with the structure to FUN_037FC288. On both paths
 * offset 72 is then cleared to 0 and FUN_037FC430 runs. Finally the FUN_037FE584 result is passed
 * to FUN_037FE598. R4-R6 and LR are pushed on entry and popped on exit.
 */
#nullable disable
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches function name in source")]
public static partial class Funcs {
    public static partial class Original {
        // @nref 0x037FC860
        // @alts FUN_037FC860
        public static void FUN_037FC860(RecompContext ctx) {
            Recomp.NoteEntry(0x037FC860);
            uint returnPC = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FC86C)) goto resume_L0;
                if (Recomp.TakePendingResume(0x037FC894)) goto resume_L1;
                if (Recomp.TakePendingResume(0x037FC8A0)) goto resume_L2;
                if (Recomp.TakePendingResume(0x037FC8A8)) goto resume_L3;
            }
            Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FC860);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037FC860);
            uint sp_0 = ctx.R13 - 16;
            Memory.Write32(sp_0 + 0, ctx.R4);
            Memory.Write32(sp_0 + 4, ctx.R5);
            Memory.Write32(sp_0 + 8, ctx.R6);
            Memory.Write32(sp_0 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp_0, 4);
            ctx.R13 -= 16;
            // The argument moves to R6 because FUN_037FE584 returns its result in R0.
            ctx.R6 = ctx.R0;
            Cycles += 4;
            ctx.R14 = 0x037FC86C;
            Recomp.PushActiveCall(0x037FC86C);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC86C))
                return;
        resume_L0:;
            Cycles += 18;
            ctx.R1 = Loads.Word(0x037FC8B0);
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 8);
            { uint _fa = ctx.R6; uint _fb = 0; uint _fc = _fa - _fb; ctx.N = (int)_fc < 0; ctx.Z = _fc == 0; ctx.C = _fa >= _fb; ctx.V = (((_fa ^ _fb) & (_fa ^ _fc)) >> 31) != 0; }
            ctx.R5 = Loads.Word(ctx.R0);
            if (ctx.Z) {
                Cycles += 4;
                goto resume_L1;
            }
            Cycles += 8;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            // A zero argument leaves offset 92 untouched and skips FUN_037FC288. FUN_037FC7F0
            // decides whether to call FUN_037FC300 from this same offset.
            Memory.Write32(ctx.R5 + 92, ctx.R6);
            Cycles += 4;
            ctx.R14 = 0x037FC894;
            Recomp.PushActiveCall(0x037FC894);
            Funcs.FUN_037FC288(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC894))
                return;
        resume_L1:;
            Cycles += 6;
            ctx.R0 = 0;
            // Offset 72 is cleared on both paths, whether or not offset 92 was written.
            Memory.Write32(ctx.R5 + 72, ctx.R0);
            Cycles += 4;
            ctx.R14 = 0x037FC8A0;
            Recomp.PushActiveCall(0x037FC8A0);
            Funcs.FUN_037FC430(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC8A0))
                return;
        resume_L2:;
            Cycles += 4;
            // R4 still holds FUN_037FE584's result, so the two calls bracket the work done in
            // between.
            ctx.R0 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FC8A8;
            Recomp.PushActiveCall(0x037FC8A8);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC8A8))
                return;
        resume_L3:;
            Cycles += 6;
            uint tzP14 = ctx.R13;
            uint tzP15 = tzP14;
            ctx.R4 = Memory.Read32(tzP14 + 0);
            ctx.R5 = Memory.Read32(tzP14 + 4);
            ctx.R6 = Memory.Read32(tzP14 + 8);
            ctx.R14 = Memory.Read32(tzP14 + 12);
            Cycles -= CPUTiming.SequentialSaving(tzP15, 4);
            ctx.R13 = tzP14 + 16;
            uint tz_13 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(tz_13, (tz_13 & 1) != 0);
            if ((tz_13 & ~1u) == returnPC)
                goto ret;
            // Only 0x037FC894 among this routine's return points has a label for a popped LR.
            // Other addresses in the range throw.
            switch (tz_13 & ~1u) {
                case 0x037FC894: goto resume_L1;
            }
            if ((tz_13 & ~1u) >= 0x037FC862 && (tz_13 & ~1u) <= 0x037FC8AF)
                throw Recomp.JumpError("FUN_037FC860", 0x037FC8AC, tz_13);
            uint tmp_2142 = ctx.R14;
            Recomp.IndirectJump(ctx, tz_13);
            Recomp.TailJump(ctx, tmp_2142, returnPC);
        ret:;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
