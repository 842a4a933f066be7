/*
 * Calls FUN_020B1C18 with the incoming R0 and fixed constants: three in R1, R2 and R3, and two
 * written to the bottom two slots of a four-word frame. The frame first saves R1–R3 and R14. The
 * two stored constants overwrite the saved R1 and R2 slots, so the pop leaves 0x0210A8CC in R1 and
 * 0x0210A86C in R2 rather than the caller's values. R0 from the callee is returned unchanged.
 */
using System;
using System.Runtime;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B0944(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B0944);
            var __RET = ctx.R14 & 0xFFFFFFFEu;
            // There is only one call site, so a pending resume is checked against 0x020B0958
            // alone.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0958))
                goto L_020B0958;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0940, 10, true);
            Recomp.NoteBlock(ctx, 0x020B0944);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B0944); }
            var r13_157 = ctx.R13;
            var r13_158 = r13_157 - 0x10u;
            Memory.Write32(r13_158 + 0, ctx.R1);
            Memory.Write32(r13_158 + 4, ctx.R2);
            Memory.Write32(r13_158 + 8, ctx.R3);
            Memory.Write32(r13_158 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_158, 4, true);
            var value = r13_158;
            ctx.R13 = value;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B095C);
            ctx.R1 = 0x0210A8CCu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0960);
            ctx.R2 = 0x80000002u;
            // R1 is stored before it is reloaded, so one register carries three constants in turn:
            // two go to the stack and the last is the argument.
            Memory.Write32(ctx.R13 + 0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0964);
            ctx.R1 = 0x0210A86Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0968);
            ctx.R3 = 0x0210A832u;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B096C);
            ctx.R1 = 0x0210A7E2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1C18u, true);
            ctx.R14 = 0x020B0959u;
            Recomp.PushActiveCall(0x020B0958u);
            Funcs.FUN_020B1C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0958u)) return;
        L_020B0958:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B0940, 1, true);
            var value1 = ctx.R13;
            var r13_173 = value1;
            ctx.R1 = Memory.Read32(r13_173 + 0);
            ctx.R2 = Memory.Read32(r13_173 + 4);
            ctx.R3 = Memory.Read32(r13_173 + 8);
            var value2 = Memory.Read32(r13_173 + 12);
            // Subtracts CPUTiming's saving for the four consecutive reads, matching the four-word
            // prologue.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_173, 4, false);
            var value3 = value1 + 0x10u;
            ctx.R13 = value3;
            Scheduler.Cycles += CPUTiming.JumpCycles(value2, (value2 & 1u) != 0u);
            if ((value2 & 0xFFFFFFFEu) != __RET)
            {
                // 0x020B0946 + 0x2A = 0x020B0970, the next function's start. This function has no
                // label a jump could land on, so any popped address inside it other than a plain
                // return throws.
                if ((value2 & 0xFFFFFFFEu) - 0x020B0946u < 0x2Au) throw Recomp.JumpError("FUN_020B0944", 0x020B0958u, value2);
                var terminateTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value2);
                Recomp.TailJump(ctx, terminateTarget, __RET);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((value2 & 1u) << 5), 0xFF);

            return;
        }
    }
}
