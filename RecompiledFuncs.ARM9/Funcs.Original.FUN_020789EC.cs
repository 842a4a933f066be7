/*
 * Stores a zero word at each of 0x129 (297) addresses spaced 16 bytes apart, starting at
 * 0x021A4A08. R4 and the return address are saved on the guest stack around the loop. A pending
 * resume at the loop head 0x020789F6 skips the prologue. If the popped return address differs from
 * the caller's R14, it either restarts the loop, raises Cpu.JumpError, or leaves through
 * Cpu.IndirectJump and Cpu.TailJump.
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
            public static void FUN_020789EC(RecompContext ctx)
            {
                Cpu.NoteEntry(0x020789ECu); // 34048492
                var retThumb = ctx.R14 & ~1u;
                if (!Cpu.HasPendingResume || !Cpu.TakePendingResume(0x020789F6u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020789E0u, 5, true);
                    Cpu.NoteBlock(ctx, 0x020789ECu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Cpu.HandleEvents(ctx, 0x020789ECu);
                    }

                    var sp0 = ctx.R13;
                    var spn = sp0 - 8u;
                    Memory.Write32(spn, ctx.R4);
                    Memory.Write32(spn + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 2, true);
                    ctx.R13 = sp0 - 8;
                    // Loop state: R4 is the index starting at 0, R1 the base address, R0 the count
                    // 0x129 and R3 the zero to store.
                    ctx.R4 = 0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A04u); // 34048516
                    ctx.R1 = 0x021A4A08;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A08u); // 34048520
                    ctx.R0 = 0x129u;
                    ctx.R3 = ctx.R4;
                    // note: 0x020789F6u is part of a do-while loop that writes each element
                }

                while (true)
                {
                    // Every pass charges fetch cycles and checks for events, so events can run
                    // between any two of the 297 stores.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020789E0u, 5, true);
                    Cpu.NoteBlock(ctx, 0x020789F6u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Cpu.HandleEvents(ctx, 0x020789F6u);
                    }

                    // The offset is the index shifted left by 4, i.e. times 16. The last index,
                    // 296, gives 0x1280, so the final store is at 0x021A5C88.
                    ctx.R2 = ctx.R4 << 4;
                    ctx.R4 = ctx.R4 + 1;
                    Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
                    uint tempRef3 = ctx.R4;
                    uint tempRef4 = ctx.R0;
                    uint tempRef5 = tempRef3 - tempRef4;
                    ctx.N = ((int)(tempRef5)) < 0;
                    ctx.Z = tempRef5 == 0;
                    ctx.C = tempRef3 >= tempRef4;
                    ctx.V = ((int)((((tempRef3 ^ tempRef4) & (tempRef3 ^ tempRef5))))) < 0;
                    // Signed R4 < R0: the incremented index is compared with 297, so indices 0
                    // through 296 are written, one store per pass.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020789F6u, true);
                        continue;
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02078A00u, 1, true);
                        var sp1 = ctx.R13;
                        var sp2 = sp1;
                        // Pops the saved R4, reads the return address from the word above it, and
                        // then releases the 8 bytes.
                        ctx.R4 = Memory.Read32(sp2);
                        var retTarget = Memory.Read32(sp2 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                        ctx.R13 = sp1 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                        if ((retTarget & ~1u) != retThumb)
                        {
                            // A return address equal to the loop head re-enters the loop body
                            // instead of leaving the method.
                            if ((retTarget & ~1u) == 0x020789F6u)
                            {
                                // Restart the routine at 20789f6
                                continue;
                            }
                            // Because the test uses <= 0x1D, the guarded range runs from
                            // 0x020789EE through 0x02078A0B inclusive.
                            if ((retTarget & ~1u) - 0x020789EEu <= 0x1Du)
                            {
                                throw Cpu.JumpError(nameof(FUN_020789EC), 0x02078A00, retTarget);
                            }
                            // The caller's R14 is captured before Cpu.IndirectJump, which can
                            // change ctx, and is then handed to Cpu.TailJump.
                            var interruptTarget = ctx.R14;
                            Cpu.IndirectJump(ctx, retTarget);
                            Cpu.TailJump(ctx, interruptTarget, retThumb);
                        }
                        break;
                    }
                }

                // The Thumb bit in the CPSR is taken from bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFFu);
                return;
            }
        }
    }
}
