/*
 * Keeps the pointer in R0 when the signed byte at its offset 3 is zero, and otherwise replaces R0
 * with the word at its offset 0. It uses only R0 and R1 and builds no stack frame, then returns
 * through LR inside a loop that also handles a resume at the return instruction 0x02006A86.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02006A7C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02006A7C);
                uint resumeControl = ctx.R14 & ~1u;
                // A pending resume at 0x02006A86 skips the byte test and goes straight to the
                // return.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02006A86))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A60, 2, true) + CPUTiming.FetchCycles(0x02006A80, 2, true);
                    Recomp.NoteBlock(ctx, 0x02006A7C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x02006A7C);
                    ctx.R1 = 0x3;
                    // The byte is sign-extended, so 0x80 reads as negative but still counts as
                    // nonzero; only zero leaves R0 unchanged.
                    ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                    uint _func_0x02006A7CH6edf77bc0f = ctx.R1;
                    uint _func_0x02006A7CH6edf77bc0e = 0;
                    uint _func_0x02006A7CH6edf77bc0d = _func_0x02006A7CH6edf77bc0f - _func_0x02006A7CH6edf77bc0e;
                    ctx.N = (_func_0x02006A7CH6edf77bc0d >> 31) != 0;
                    ctx.Z = _func_0x02006A7CH6edf77bc0d == 0;
                    ctx.C = (_func_0x02006A7CH6edf77bc0f >= _func_0x02006A7CH6edf77bc0e);
                    ctx.V = (((_func_0x02006A7CH6edf77bc0f ^ _func_0x02006A7CH6edf77bc0e) & (_func_0x02006A7CH6edf77bc0f ^ _func_0x02006A7CH6edf77bc0d)) >> 31) != 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A86, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A80, 0x1, true);
                        ctx.R0 = Loads.Word(ctx.R0 + 0x0);
                    }
                }
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02006A80, 1, true);
                    // Returns through LR as it currently stands, with nothing popped.
                    uint _func_0x02006A86returnTarget = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_func_0x02006A86returnTarget, (_func_0x02006A86returnTarget & 1u) != 0);
                    if ((_func_0x02006A86returnTarget & ~1u) != resumeControl)
                    {
                        // An LR equal to the return instruction's own address repeats the return
                        // step rather than counting as a stray jump. Other addresses from
                        // 0x02006A7E to 0x02006A87 raise a jump error.
                        if ((_func_0x02006A86returnTarget & ~1u) == 0x02006A86)
                            continue;
                        if (((_func_0x02006A86returnTarget & ~1u) - 0x02006A7E) < 10)
                            throw Recomp.JumpError("FUN_02006A7C", 0x02006A86u, _func_0x02006A86returnTarget);
                        uint _func_0x02006A86savedLink = ctx.R14;
                        Recomp.IndirectJump(ctx, _func_0x02006A86returnTarget);
                        Recomp.TailJump(ctx, _func_0x02006A86savedLink, resumeControl);
                    }
                    break;
                }
                // Sets CPSR bit 5 from bit 0 of LR, so the caller resumes in Thumb state when that
                // bit is set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
