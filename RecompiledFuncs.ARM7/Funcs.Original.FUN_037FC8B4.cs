/*
 * Takes a pointer in R0 and keeps it in R6, pushes R4-R6 and LR, and zeroes R4. It calls
 * FUN_037FE584 and keeps that result in R5, then reads the first word at the pointer. A zero word
 * continues in static_1_037FC920, and a nonzero word continues in FUN_037FC908 with R0 set to 1.
 * Either one is entered as a tail jump, so this routine pops nothing itself and leaves the pushed
 * frame and R4-R6 to the code it continues in.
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
        // @nref 0x037FC8B4
        // @alts FUN_037FC8B4
        public static void FUN_037FC8B4(RecompContext ctx) {
            Recomp.NoteEntry(0x037FC8B4);
            uint returnPC = ctx.R14 & ~1u;
            // The prologue and first call are skipped only when a resume is pending at 0x037FC8C4.
            // Execution then picks up at the load that follows.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FC8C4)) {
                Cycles += 8;
                Recomp.NoteBlock(ctx, 0x037FC8B4);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037FC8B4);
                uint sp_0 = ctx.R13 - 16;
                Memory.Write32(sp_0 + 0, ctx.R4);
                Memory.Write32(sp_0 + 4, ctx.R5);
                Memory.Write32(sp_0 + 8, ctx.R6);
                Memory.Write32(sp_0 + 12, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(sp_0, 4);
                ctx.R13 -= 16;
                ctx.R6 = ctx.R0;
                ctx.R4 = 0;
                Cycles += 4;
                ctx.R14 = 0x037FC8C4;
                Recomp.PushActiveCall(0x037FC8C4);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC8C4))
                    return;
            }
            Cycles += 10;
            // R6 still holds the pointer argument. Its first word decides which continuation runs.
            ctx.R1 = Loads.Word(ctx.R6);
            ctx.R5 = ctx.R0;
            { uint _fa = ctx.R1; uint _fb = 0; uint _fc = _fa - _fb; ctx.N = (int)_fc < 0; ctx.Z = _fc == 0; ctx.C = _fa >= _fb; ctx.V = (((_fa ^ _fb) & (_fa ^ _fc)) >> 31) != 0; }
            if (ctx.Z) {
                Cycles += 4;
                uint saveR14_1 = ctx.R14;
                Funcs.static_1_037FC920(ctx);
                // TailJump receives the LR captured before the jump and this routine's return
                // address.
                Recomp.TailJump(ctx, saveR14_1, returnPC);
                return;
            }
            Cycles += 4;
            // Only the nonzero path sets R0 to 1; the zero path keeps the FUN_037FE584 result in
            // R0 as well as in R5.
            ctx.R0 = 1;
            Cycles += 4;
            uint saveR14_0 = ctx.R14;
            Funcs.FUN_037FC908(ctx);
            Recomp.TailJump(ctx, saveR14_0, returnPC);
        }
    }
}
