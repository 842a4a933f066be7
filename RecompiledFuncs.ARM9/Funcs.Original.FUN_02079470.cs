/*
 * Adds up fourteen bytes and returns the total in R0: the bytes at R0 + 561, R0 + 563 and so on,
 * stepping two bytes each time. The prologue saves R4 and R14 on the emulated stack and clears the
 * offset, sum and index registers. The loop runs one pass per index, and the epilogue pops the
 * saved words and returns or dispatches on the popped address. A pending resume at 0x02079478
 * skips the prologue and enters the loop with the registers as they stand.
 */
using NTRModern;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02079470(RecompContext ctx) {
            Recomp.NoteEntry(0x02079470);
            // Caller's return address with the Thumb bit cleared; the popped address is compared
            // with it to tell a plain return from any other jump.
            uint returnTarget = ctx.R14 & ~1u;
            // Block 0: 0x02079470
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02079478)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079460u, 4, true);
                Recomp.NoteBlock(ctx, 0x02079470);
                // Pending scheduler events run before the block's work once the accumulated cycles
                // reach the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02079470);
                }
                {
                    // Pushes R4 at the lower word and R14 above it; the epilogue reads them back
                    // in the same order.
                    uint lTarget = ctx.R13;
                    uint lNewSP = lTarget - 8;
                    Memory.Write32(lNewSP, ctx.R4);
                    Memory.Write32(lNewSP + 4, ctx.R14);
                    // The saving for two consecutive stores is taken off the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(lNewSP, 2, true);
                    ctx.R13 = lTarget - 8;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207948Cu);
                // R1 holds the fixed offset 561, R3 the running sum and R4 the index.
                ctx.R1 = 561;
                ctx.R3 = 0;
                ctx.R4 = 0;
            }
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079460u, 4, true) + CPUTiming.FetchCycles(0x02079480u, 3, true);
                Recomp.NoteBlock(ctx, 0x02079478);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02079478);
                }
                // Byte address is R0 + R4 * 2 + 561; with R0 = 1000, pass 0 reads 1561 and pass 13
                // reads 1587.
                ctx.R2 = ctx.R4 << 1;
                ctx.R2 = ctx.R0 + ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R4 = ctx.R4 + 1;
                ctx.R3 = ctx.R3 + ctx.R2;
                {
                    // Signed compare of the already incremented index with 14; N differing from V
                    // means R4 < 14, so indexes 0 through 13 are summed.
                    uint lEax = ctx.R4;
                    uint lEdx = 0x0000000E;
                    uint lResult = lEax - lEdx;
                    ctx.N = (int)lResult < 0;
                    ctx.V = ((lEax ^ lEdx) & (lEax ^ lResult)) >> 31 != 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02079478u, true);
                    continue;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079480u, 2, true);
                {
                    // Adding zero copies the sum into R0 and sets N and Z from it; C and V come
                    // out false.
                    uint lEax = ctx.R3;
                    uint lEdx = 0;
                    uint lResult = lEax + lEdx;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R0 = lResult;
                }
                {
                    // Restores R4, reads the pushed return address and raises SP by 8 to balance
                    // the prologue.
                    uint lTarget = ctx.R13;
                    uint lAddr = lTarget;
                    ctx.R4 = Memory.Read32(lAddr);
                    uint lValue = Memory.Read32(lAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(lAddr, 2, false);
                    ctx.R13 = lTarget + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    // A popped address equal to the loop head restarts the loop.
                    if ((lValue & ~1u) != returnTarget) {
                        if ((lValue & ~1u) == 0x02079478) {
                            continue;
                        }
                        // Unsigned subtraction wraps addresses below the start, so only targets
                        // from 0x02079472 through the next 30 bytes throw.
                        if ((lValue & ~1u) - 0x02079472u < 30) {
                            throw Recomp.JumpError("FUN_02079470", 0x02079488, lValue);
                        }
                        uint lLink = ctx.R14;
                        // Any other target runs through IndirectJump, then TailJump gets the prior
                        // R14 and the caller's return address.
                        Recomp.IndirectJump(ctx, lValue);
                        Recomp.TailJump(ctx, lLink, returnTarget);
                    }
                }
                break;
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of R14; all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) |
                ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
