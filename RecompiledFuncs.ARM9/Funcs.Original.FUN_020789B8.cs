/*
 * Stores a zero word at two addresses 0x1C bytes apart, starting at 0x0219E240, on the shared
 * RecompContext. R4 and the return address are pushed on the guest stack, a counted store loop
 * runs, and then both are popped before returning. Cycle costs are added to Scheduler.Cycles at
 * each block entry, and pending events run whenever the count reaches Scheduler.NextEvent. A
 * pending resume at the loop head 0x020789C2 skips the prologue and enters the loop with the
 * register state already in ctx.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Cpu = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020789B8(RecompContext ctx)
            {
                Cpu.NoteEntry(0x020789B8u); // 34048440
                // This is the caller's return address with bit 0 cleared; the epilogue compares
                // the popped return address against it to choose between a plain return and a jump
                // elsewhere.
                var retThumb = ctx.R14 & ~1u;
                // The prologue runs unless Cpu.TakePendingResume accepts a pending resume at
                // 0x020789C2, in which case the loop starts at once.
                if (!Cpu.HasPendingResume || !Cpu.TakePendingResume(0x020789C2u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020789A0u, 4, true)
                                  + CPUTiming.FetchCycles(0x020789C0u, 1, true);
                    Cpu.NoteBlock(ctx, 0x020789B8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Cpu.HandleEvents(ctx, 0x020789B8u);
                    }

                    var sp0 = ctx.R13;
                    var spn = sp0 - 8u;
                    // R4 goes in the lower word and R14 above it, matching the order of the exit
                    // path's pop. R4 is saved because the loop reuses it as its counter.
                    Memory.Write32(spn, ctx.R4);
                    Memory.Write32(spn + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 2, true);
                    ctx.R13 = sp0 - 8;
                    // Loop state: R4 is the index starting at 0, R1 the base address, R3 the value
                    // stored (zero, copied from R4) and R0 the stride between stores.
                    ctx.R4 = 0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020789D0u);
                    ctx.R1 = 0x0219E240;
                    ctx.R3 = ctx.R4;
                    ctx.R0 = 0x1Cu;
                    // note: 0x020789C2u is part of a do-while loop that writes each element
                }

                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020789C0u, 6, true);
                    Cpu.NoteBlock(ctx, 0x020789C2u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Cpu.HandleEvents(ctx, 0x020789C2u);
                    }

                    ctx.R2 = ctx.R4;
                    // The byte offset is the index times 0x1C: index 0 gives 0 and index 1 gives
                    // 0x1C, so the stores land at 0x0219E240 and 0x0219E25C.
                    uint tempRef0 = ctx.R0 * ctx.R2;
                    ctx.R2 = tempRef0;
                    ctx.R4 = ctx.R4 + 1;
                    Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
                    uint tempRef3 = ctx.R4;
                    uint tempRef2 = 2u;
                    uint tempRef1 = tempRef3 - tempRef2;
                    ctx.N = ((int)(tempRef1)) < 0;
                    ctx.Z = tempRef1 == 0;
                    ctx.C = tempRef3 >= tempRef2;
                    ctx.V = ((int)((((tempRef3 ^ tempRef2) & (tempRef3 ^ tempRef1))))) < 0;
                    // N != V is a signed less-than on R4 - 2. After the first store R4 is 1 and 1
                    // - 2 is negative, so the loop repeats. After the second, R4 is 2, the
                    // difference is zero and the loop ends.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020789C2u, true);
                        continue;
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020789C0u, 1, true);
                        var sp1 = ctx.R13;
                        var sp2 = sp1;
                        ctx.R4 = Memory.Read32(sp2);
                        var retTarget = Memory.Read32(sp2 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                        ctx.R13 = sp1 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                        if ((retTarget & ~1u) != retThumb)
                        {
                            if ((retTarget & ~1u) == 0x020789C2u)
                            {
                                // Restart the routine at 20789c2
                                continue;
                            }
                            // The unsigned subtraction makes this a range test: targets from
                            // 0x020789BA through 0x020789D3 raise Cpu.JumpError, while lower
                            // addresses wrap to large values and pass.
                            if ((retTarget & ~1u) - 0x020789BAu < 0x1Au)
                            {
                                throw Cpu.JumpError(nameof(FUN_020789B8), 0x020789CE, retTarget);
                            }
                            // The caller's R14 is captured before Cpu.IndirectJump, which receives
                            // ctx and can therefore change R14.
                            var interruptTarget = ctx.R14;
                            Cpu.IndirectJump(ctx, retTarget);
                            Cpu.TailJump(ctx, interruptTarget, retThumb);
                        }
                        break;
                    }
                }

                // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFFu);
                return;
            }
        }
    }
}
