/*
 * Stores R1 into the word at offset 128 of the structure at R0. Unless R1 is all ones or already
 * equals the word at offset 132, it then copies R1 into offset 132, sets bit 3 of the halfword at
 * offset 148 and zeroes the word at offset 144. On that update path R0 is left pointing at offset
 * 144, while the early exits leave R0 unchanged. Nothing is pushed, and the function returns
 * through R14 via a shared exit label that a resume can also enter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02032ADC
        public static void FUN_02032ADC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2032ADC);
            uint returnAddress = ctx.R14 & ~1U;
            // Only the exit label can be resumed into, and a match there skips all stores.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x2032B10))
            {
                goto L_2032B10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AC0, 2, true) + CPUTiming.FetchCycles(0x2032AE0, 5, true);
            Recomp.NoteBlock(ctx, 0x2032ADC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2032ADC);
            // The write to offset 128 happens before either check, so it is made even when R1 is
            // 0xFFFFFFFF.
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 128U;
            M.Write32(ctx.R2, ctx.R1);
            ctx.R2 = 0U;
            // R2 becomes 0xFFFFFFFF, the value that ends the call after only the offset-128 store.
            ctx.R2 = ~ctx.R2;
            uint value = ctx.R1;
            uint allOnes = ctx.R2;
            uint difference = value - allOnes;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0U;
            ctx.C = value >= allOnes;
            ctx.V = (int)((value ^ allOnes) & (value ^ difference)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B10, true);
                goto L_2032B10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AE0, 5, true);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 132U;
            ctx.R2 = Loads.Word(ctx.R2);
            uint current = ctx.R2;
            uint requested = ctx.R1;
            // Equal values mean offset 132 already holds R1, so the update and the flag set are
            // skipped; for example 7 against 7 exits, and 7 against 8 continues.
            uint change = current - requested;
            ctx.N = (int)change < 0;
            ctx.Z = change == 0U;
            ctx.C = current >= requested;
            ctx.V = (int)((current ^ requested) & (current ^ change)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B10, true);
                goto L_2032B10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AE0, 6, true) + CPUTiming.FetchCycles(0x2032B00, 8, true);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 132U;
            M.Write32(ctx.R2, ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 8U;
            // The OR with 8 sets bit 3 of the halfword and leaves its other bits, including bit 2,
            // as they were.
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            M.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = 0U;
            uint baseAddress = ctx.R0;
            uint offset = 144U;
            // Address arithmetic with flags set as an add would; the sum stays in R0 and serves
            // both as the store address for the zero and as the value the caller sees.
            uint address = baseAddress + offset;
            ctx.N = (int)address < 0;
            ctx.Z = address == 0U;
            ctx.C = address < baseAddress;
            ctx.V = (int)((baseAddress ^ address) & (offset ^ address)) < 0;
            ctx.R0 = address;
            M.Write32(ctx.R0, ctx.R1);
        L_2032B10:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B00, 1, true);
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
                // Returns when R14 is the caller's address. If R14 names the exit label the loop
                // runs again, other addresses inside this body raise a jump error, and outside
                // addresses go through an indirect jump and then a tail jump.
                if ((jumpTarget & ~1U) != returnAddress)
                {
                    if ((jumpTarget & ~1U) == 0x2032B10)
                    {
                        continue;
                    }
                    // Unsigned range check: addresses from 0x2032ADE to 0x2032B11 fail.
                    if ((jumpTarget & ~1U) - 0x2032ADE < 52)
                    {
                        throw Recomp.JumpError("FUN_02032ADC", 0x2032B10, jumpTarget);
                    }
                    uint retTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, retTarget, returnAddress);
                    break;
                }
                break;
            }
            // Sets the CPSR Thumb bit from bit 0 of R14 on every exit that does not throw.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
