/*
 * Branches to the Thumb address 0x201AFC1 without touching r0-r2 or the link register, so the code
 * at 0x201AFC0 receives this method's arguments as they stand.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201B344(RecompContext ctx)
        {
            #region Function body
            Recomp.NoteEntry(0x201b344);
            uint _return = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b340, 2, true);

            // Block header
            Recomp.NoteBlock(ctx, 0x201b344);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x201b344);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201b348);
            // Bit 0 of the target selects Thumb state, and JumpCycles is told so through (value00
            // & 1u).
            ctx.R3 = 0x201AFC1;
            uint value00 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(value00, (value00 & 1u) != 0);
            // The target equals _return only when the caller's return address is 0x201AFC0; in
            // that case no jump is made and only the T bit is set from R14.
            if ((value00 & ~1u) != _return)
            {
                // Targets inside 0x201b346..0x201b34b have no label and raise JumpError; 0x201AFC0
                // lies outside that range, so IndirectJump runs it and TailJump follows with R14
                // and _return.
                if ((value00 & ~1u) - 0x201b346 < (uint)0x6) throw Recomp.JumpError("FUN_0201B344", (uint)0x201b346, value00);
                uint _ret04 = ctx.R14;
                Recomp.IndirectJump(ctx, value00);
                Recomp.TailJump(ctx, _ret04, _return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            #endregion
        }

    }
}
