/*
 * Sums a value over two 0x24-byte records at 0x021286D8 and 0x021286FC, the first two addresses
 * that FUN_02026E54 passes to FUN_0202681C. R0 starts at 0 and is the result. For each record
 * whose halfword at offset 0 is nonzero, the word at offset 16 shifted left by 5 is added to R0.
 * R3–R5 and the return address are saved around the loop and restored before the return dispatch.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02026F04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02026F04);
            uint ra = (uint)ctx.R14 & 0xFFFFFFFEu;
            // The resume labels here are the loop head and the step, not call sites.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02026F0E)) goto L_02026F0E;
                if (Recomp.TakePendingResume(0x02026F20)) goto L_02026F20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026F00, 5, true);
            Recomp.NoteBlock(ctx, 0x02026F04);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02026F04);
            uint lr = (uint)ctx.R13;
            uint r2 = (uint)(lr - 0x10);
            Memory.Write32(r2, (uint)ctx.R3);
            Memory.Write32(r2 + 4, (uint)ctx.R4);
            Memory.Write32(r2 + 8, (uint)ctx.R5);
            Memory.Write32(r2 + 12, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, true);
            ctx.R13 = lr - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026F28);
            // R4 is the record base, R0 the running total, R1 the record index and R2 the 0x24
            // record stride.
            ctx.R4 = 0x021286D8u;
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = 0x24;
        // The loop head checks for due events on every pass.
        L_02026F0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026F00, 6, true);
            Recomp.NoteBlock(ctx, 0x02026F0E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02026F0E);
            ctx.R3 = (uint)ctx.R1;
            uint r17 = (uint)ctx.R2;
            uint r18 = (uint)ctx.R3;
            uint res = r17 * r18;
            ctx.R3 = res;
            // R5 is the record address; index 1 gives 0x021286D8 + 1 * 0x24 = 0x021286FC.
            ctx.R5 = (uint)ctx.R4 + (uint)ctx.R3;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R3);
            uint r31 = (uint)ctx.R3;
            ctx.Z = r31 == 0;
            // A zero halfword means the record adds nothing.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F20, true);
                goto L_02026F20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026F00, 3, true);
            ctx.R3 = Loads.Word(ctx.R5 + 16);
            // The word at offset 16 is multiplied by 32, so a value of 3 adds 0x60.
            ctx.R3 = (uint)ctx.R3 << 5;
            ctx.R0 = (uint)ctx.R0 + (uint)ctx.R3;
        L_02026F20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026F20, 3, true);
            ctx.R1 = (uint)ctx.R1 + 1;
            uint r32 = (uint)ctx.R1;
            uint r33 = 0x00000002u;
            uint r34 = (uint)(r32 - r33);
            ctx.N = (int)r34 < 0; ctx.Z = r34 == 0; ctx.C = r32 >= r33;
            ctx.V = (((r32 ^ r33) & (r32 ^ r34)) >> 31) != 0;
            // This is a signed less-than (N != V) on R1 - 2. R1 = 1 loops again, and R1 = 2 gives
            // zero and exits, so exactly two records are read.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F0E, true);
                goto L_02026F0E;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02026F20, 1, true);
            uint sp = (uint)ctx.R13;
            uint r35 = sp;
            ctx.R3 = Memory.Read32(r35);
            ctx.R4 = Memory.Read32(r35 + 4);
            ctx.R5 = Memory.Read32(r35 + 8);
            uint r36 = Memory.Read32(r35 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r35, 4, false);
            ctx.R13 = (uint)(sp + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(r36, (r36 & 1) != 0);
            var t = r36 & 0xFFFFFFFEu;
            // The dispatch works as in FUN_02026E54; 0x02026F06 + 0x26 = 0x02026F2C bounds this
            // routine's own code.
            if (t != ra)
            {
                if (t == 0x02026F0E) goto L_02026F0E;
                if (t == 0x02026F20) goto L_02026F20;
                if (t - 0x02026F06u < 0x26)
                    throw Recomp.JumpError(@"FUN_02026F04", 0x02026F26, r36);
                uint ra2 = (uint)ctx.R14; Recomp.IndirectJump(ctx, r36); Recomp.TailJump(ctx, ra2, ra);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
