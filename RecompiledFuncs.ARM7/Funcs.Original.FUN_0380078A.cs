/*
 * Walks a chain of records that starts at R4. While R4 is nonzero, it hands the record to
 * static_1_0380074C, which processes it, loads the next pointer and calls back here, so each
 * record adds one level of C# recursion. When R4 is zero, it pops seven words into R1–R7, then
 * pops the return address into R3 and either returns or dispatches to that address.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using Memory = NTRModern.ARM7.Memory;
using static RecompiledFuncs.ARM7.Funcs.Original;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x0380078A
        public static void FUN_0380078A(RecompContext ctx)
        {
            Recomp.NoteEntry(0x380078A);
            // Bit 0, the Thumb marker, is cleared so the return check below compares addresses
            // only; for example, 0x3800789 becomes 0x3800788.
            var saveLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x380078A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x380078A);
            }
            // The flags mirror a compare of R4 with zero, but only Z picks the branch, and a zero
            // R4 ends the chain.
            ctx.Z = (((ctx.R4) - (0x0))) == 0;
            ctx.N = (((int)((ctx.R4) - (0x0))) < 0);
            ctx.C = ctx.R4 >= 0x0;
            ctx.V = (((int)((uint)((int)ctx.R4 ^ 0x0) & (uint)((int)ctx.R4 ^ (((int)((ctx.R4) - (0x0)))))) < 0));
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                // R14 is captured before the call because the callee sets it to 0x3800789 when it
                // calls FUN_037FFAD0; both this value and the entry LR are passed to
                // Recomp.TailJump.
                var tsl0 = ctx.R14;
                Funcs.static_1_0380074C(ctx);
                Recomp.TailJump(ctx, tsl0, saveLR);
                return;
            }
            Scheduler.Cycles += 10;
            var t_202 = ctx.R13;
            var t_203 = t_202;
            ctx.R1 = Memory.Read32(t_203);
            ctx.R2 = Memory.Read32(t_203 + 0x4);
            ctx.R3 = Memory.Read32(t_203 + 0x8);
            ctx.R4 = Memory.Read32(t_203 + 0xC);
            ctx.R5 = Memory.Read32(t_203 + 0x10);
            ctx.R6 = Memory.Read32(t_203 + 0x14);
            ctx.R7 = Memory.Read32(t_203 + 0x18);
            // Credits back the timing saving for seven sequential stack reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_203, 7);
            ctx.R13 = t_202 + 0x1C;
            var t_204 = ctx.R13;
            var t_205 = t_204;
            ctx.R3 = Memory.Read32(t_205);
            ctx.R13 = t_204 + 0x4;
            var t_206 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_206, ((t_206 & 1) != 0));
            // A popped address equal to the entry LR falls through to a plain return; any other
            // address is dispatched indirectly.
            if ((t_206 & 0xFFFFFFFE) != saveLR)
            {
                // Targets whose masked value lies in 0x380078C–0x3800793 raise JumpError. For
                // example, 0x3800791 masks to 0x3800790, which is 4 past the base. Lower targets
                // wrap to large unsigned differences and pass the check.
                if ((t_206 & 0xFFFFFFFE) - 0x380078C < 8) { throw Recomp.JumpError("FUN_0380078A", 0x3800792, t_206); }
                var tsl = ctx.R14; Recomp.IndirectJump(ctx, t_206); Recomp.TailJump(ctx, tsl, saveLR);
            }

            // Bit 5 of CPSR, the ARM Thumb state bit, is set from bit 0 of R14, and the other bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
