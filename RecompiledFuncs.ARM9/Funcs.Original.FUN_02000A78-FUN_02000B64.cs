/*
 * Three guest ARM9 routines run against a RecompContext holding the registers. Each one records
 * its entry, charges instruction-fetch cycles to the Scheduler, services due events, runs its
 * body, then returns through R14. FUN_02000A78 rewrites CP15 control, region and related registers
 * with fixed constants and charges a load cost for each pool constant; the other two do nothing
 * but return.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* FUNC */ public static void FUN_02000A78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02000A78);
            // Return address saved at entry with bit 0 cleared; the exit compares R14 against it
            // to tell a plain return from a changed link.
            uint Receive = ctx.R14 & ~1U;
            // Fetch costs cover 46 words, 0x02000A78 to 0x02000B2C: 2 from the 32-byte line at
            // 0x02000A60, five full lines of 8, then 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A60, 2, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A80, 8, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000AA0, 8, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000AC0, 8, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000AE0, 8, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000B00, 8, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000B20, 4, false);
            // Events are serviced before the body, so work that came due during the fetch charge
            // runs first.
            Recomp.NoteBlock(ctx, 0x02000A78); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02000A78);
            ctx.R0 = CP15.Read(0, 1, 0, 0);
            // Each ReadWordCycles charges one constant load from the pool at 0x02000B30 onward,
            // just before that constant is used.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B30);
            ctx.R1 = 0xF9005;
            // Clears bits 0, 2, 12, 15, 16, 17, 18 and 19; the final OR with 0x5707D sets 0, 2,
            // 12, 16 and 18 again, while 15, 17 and 19 stay cleared.
            ctx.R0 = (ctx.R0 & ~ctx.R1);
            CP15.Write(0, 1, 0, 0, ctx.R0);
            ctx.R0 = 0;
            CP15.Write(0, 7, 5, 0, ctx.R0);
            CP15.Write(0, 7, 6, 0, ctx.R0);
            CP15.Write(0, 7, 10, 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B34);
            ctx.R0 = 0x4000033;
            // CP15 c6 is written for CRm 0 to 7, one constant each, in ascending order.
            CP15.Write(0, 6, 0, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B38);
            ctx.R0 = 0x2000031;
            CP15.Write(0, 6, 1, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B3C);
            ctx.R0 = 0x27FF017;
            CP15.Write(0, 6, 2, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B40);
            ctx.R0 = 0x8000035;
            CP15.Write(0, 6, 3, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B44);
            ctx.R0 = 0x27E0000;
            // Builds 0x27E0000 | 0x1A | 1 = 0x27E001B.
            ctx.R0 = (ctx.R0 | 0x1A);
            ctx.R0 = (ctx.R0 | 1);
            CP15.Write(0, 6, 4, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B48);
            ctx.R0 = 0x100002F;
            CP15.Write(0, 6, 5, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B4C);
            ctx.R0 = 0xFFFF001D;
            CP15.Write(0, 6, 6, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B50);
            ctx.R0 = 0x2FFF017;
            CP15.Write(0, 6, 7, 0, ctx.R0);
            ctx.R0 = 0x20;
            CP15.Write(0, 9, 1, 1, ctx.R0);
            // The word at 0x02000B44 is charged again because 0x27E0000 is reloaded; ORed with 0xA
            // it gives 0x27E000A.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B44);
            ctx.R0 = 0x27E0000;
            ctx.R0 = (ctx.R0 | 0xA);
            CP15.Write(0, 9, 1, 0, ctx.R0);
            ctx.R0 = 0x4A;
            CP15.Write(0, 2, 0, 1, ctx.R0);
            ctx.R0 = 0x4A;
            CP15.Write(0, 2, 0, 0, ctx.R0);
            ctx.R0 = 0xA;
            CP15.Write(0, 3, 0, 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B54);
            ctx.R0 = 0x5101011;
            CP15.Write(0, 5, 0, 3, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B58);
            ctx.R0 = 0x15111111;
            CP15.Write(0, 5, 0, 2, ctx.R0);
            // Control is read back fresh, not reused from the earlier masked value, before the OR.
            ctx.R0 = CP15.Read(0, 1, 0, 0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000B5C);
            ctx.R1 = 0x5707D;
            ctx.R0 = (ctx.R0 | ctx.R1);
            CP15.Write(0, 1, 0, 0, ctx.R0);
            // Bit 0 of R14 selects the Thumb-state timing for the return jump.
            uint Pc = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(Pc, (Pc & 1) != 0);
            if ((Pc & ~1U) != Receive)
            {
                // A changed R14 pointing inside this routine's own range raises a jump error
                // naming 0x02000B2C, its last instruction.
                if ((Pc & ~1U) is >= 0x02000A7A and <= 0x02000B5F) throw Recomp.JumpError("FUN_02000A78", 0x02000B2Cu, Pc);
                uint ToReceive = ctx.R14;
                // Otherwise control moves to the new target, and TailJump gets the new link and
                // the entry return address.
                Recomp.IndirectJump(ctx, Pc);
                Recomp.TailJump(ctx, ToReceive, Receive);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb flag; e.g. R14 = 0x02001235 sets it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 255);
        }

        /* FUNC */ public static void FUN_02000B60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02000B60);
            uint Receive = ctx.R14 & ~1U;
            // One fetched word: the routine is a single return.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000B60, 1, false);
            Recomp.NoteBlock(ctx, 0x02000B60); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02000B60);
            uint Pc = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(Pc, (Pc & 1) != 0);
            if ((Pc & ~1U) != Receive)
            {
                // Only the two bytes after the entry count as inside this routine.
                if ((Pc & ~1U) is >= 0x02000B62 and <= 0x02000B63) throw Recomp.JumpError("FUN_02000B60", 0x02000B60u, Pc);
                uint ToReceive = ctx.R14;
                Recomp.IndirectJump(ctx, Pc);
                Recomp.TailJump(ctx, ToReceive, Receive);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 255);
        }

        /* FUNC */ public static void FUN_02000B64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02000B64);
            uint Receive = ctx.R14 & ~1U;
            // Charged as one word at 0x02000B60, not at the entry address.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02000B60, 1, false);
            Recomp.NoteBlock(ctx, 0x02000B64); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02000B64);
            uint Pc = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(Pc, (Pc & 1) != 0);
            if ((Pc & ~1U) != Receive)
            {
                if ((Pc & ~1U) is >= 0x02000B66 and <= 0x02000B67) throw Recomp.JumpError("FUN_02000B64", 0x02000B64u, Pc);
                uint ToReceive = ctx.R14;
                Recomp.IndirectJump(ctx, Pc);
                Recomp.TailJump(ctx, ToReceive, Receive);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 255);
        }
    }
}
