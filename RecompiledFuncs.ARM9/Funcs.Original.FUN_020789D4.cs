/*
 * Saves R4 and the return address, moves the pointer passed in R0 into R4, and calls
 * Funcs.FUN_020789B8 with R14 set to return to 0x020789DD. After the call it stores zero to the
 * word at 0x0219E1F4 and to the word the incoming R0 pointed to. It then pops R4 and the return
 * address. Cpu.PushActiveCall and Cpu.PopActiveCall bracket the call. A pending resume at
 * 0x020789DC skips the prologue and the call and runs only the stores and the return.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Cpu = LibRecomp.ARM9.Recomp;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020789D4(RecompContext ctx)
            {
                Cpu.NoteEntry(0x020789D4u); // 34048468
                var retThumb = ctx.R14 & ~1u;
                if (!Cpu.HasPendingResume || !Cpu.TakePendingResume(0x020789DCu))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020789C0u, 4, true); // 34048448
                    Cpu.NoteBlock(ctx, 0x020789D4u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Cpu.HandleEvents(ctx, 0x020789D4u);
                    }

                    var sp0 = ctx.R13;
                    var spn = sp0 - 8u;
                    Memory.Write32(spn, ctx.R4);
                    Memory.Write32(spn + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 2, true);
                    ctx.R13 = sp0 - 8;
                    // Adding zero copies R0 into R4 and sets flags from the result: C and V come
                    // out clear, while N and Z follow the value, so a zero pointer sets Z.
                    uint tempRef7 = ctx.R0;
                    uint tempRef8 = 0x0u;
                    uint tempRef6 = tempRef7 + tempRef8;
                    ctx.N = ((int)(tempRef6)) < 0;
                    ctx.Z = tempRef6 == 0;
                    ctx.C = tempRef6 < tempRef7;
                    ctx.V = ((int)((((tempRef7 ^ tempRef6) & (tempRef8 ^ tempRef6))))) < 0;
                    ctx.R4 = tempRef6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);

                    // The return address has bit 0 set, which marks Thumb state, so the callee
                    // comes back to 0x020789DC.
                    ctx.R14 = 0x020789DD;
                    Cpu.PushActiveCall(0x020789DCu);
                    Funcs.FUN_020789B8(ctx);
                    Cpu.PopActiveCall();
                    // During unwinding that does not resume here, the method returns at once,
                    // leaving the pushed words and R13 as they are.
                    if (Cpu.IsUnwinding && !Cpu.TryResumeAt(0x020789DCu))
                    {
                        return;
                    }
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020789C0u, 2, true)
                              + CPUTiming.FetchCycles(0x020789E0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020789E8u);
                // Both stores write R1, which is zero; N and Z are set as for a zero result, so Z
                // is set and N clear.
                ctx.R0 = 0x0219E1F4;
                uint tempRef4 = 0x00000000;
                ctx.N = ((int)(tempRef4)) < 0;
                ctx.Z = tempRef4 == 0;
                ctx.R1 = tempRef4;
                Memory.Write32(ctx.R0, ctx.R1);
                // The store goes through R4 because R0 was reloaded just above; under the ARM
                // calling convention the callee keeps R4 as it was.
                Memory.Write32(ctx.R4, ctx.R1);
                var sp1 = ctx.R13;
                var sp2 = sp1;
                ctx.R4 = Memory.Read32(sp2);
                var retTarget = Memory.Read32(sp2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                ctx.R13 = sp1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                if ((retTarget & ~1u) != retThumb)
                {
                    // Return targets from 0x020789D6 through 0x020789EB lie inside this routine
                    // and raise Cpu.JumpError.
                    if ((retTarget & ~1u) - 0x020789D6u < 0x16u)
                    {
                        throw Cpu.JumpError(nameof(FUN_020789D4), 0x020789E4, retTarget);
                    }
                    var interruptTarget = ctx.R14;
                    Cpu.IndirectJump(ctx, retTarget);
                    Cpu.TailJump(ctx, interruptTarget, retThumb);
                }

                // Unlike the loop routines, the Thumb bit here comes from the popped return
                // address rather than from R14.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((retTarget & 1u) << 5), 0xFFu);
                return;
            }
        }
    }
}
