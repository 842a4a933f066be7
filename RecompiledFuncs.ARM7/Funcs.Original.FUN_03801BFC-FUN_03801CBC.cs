/*
 * Two ARM7 routines that charge cycles to Scheduler, record each block and handle any due events
 * before working on RecompContext registers and Memory. FUN_03801BFC stores 1 and 0 into a block
 * whose address comes from a literal, then clears sixteen halfwords of a second table and returns
 * through R14. FUN_03801CBC sets R0 to R4, R1 to 1 and R2 to 0 with matching flags, then passes
 * control to FUN_03801CC2.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_03801BFC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03801BFC);
                uint returnAddr = ctx.R14 & ~1u;
                // If a pending resume at 0x03801C0A is taken, setup is skipped and the loop starts
                // with the registers already held in ctx.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x03801C0A)))
                {
                    Scheduler.Cycles += 18L;
                    Recomp.NoteBlock(ctx, 0x03801BFC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03801BFC); }
                    ctx.R0 = Loads.Word(0x03801C18u);
                    ctx.R1 = 1;
                    ctx.R3 = 0;
                    Memory.Write32(ctx.R0, ctx.R1);
                    // The second store lands 36 bytes, or nine words, past the start of the block.
                    Memory.Write32((ctx.R0 + 36u), ctx.R3);
                    ctx.R0 = Loads.Word(0x03801C1Cu);
                    ctx.R2 = ctx.R3;
                }
                while (true)
                {
                    Scheduler.Cycles += 10L;
                    Recomp.NoteBlock(ctx, 0x03801C0A);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03801C0A); }
                    // R3 is the index and R1 is its byte offset, so index 5 writes at R0 + 10; R2
                    // stays 0 throughout.
                    ctx.R1 = ctx.R3 << 1; /* LSL 1 */
                    ctx.R3 = (ctx.R3 + 1u);
                    Memory.Write16((ctx.R0 + ctx.R1), (ushort)ctx.R2);
                    {
                        uint _v101 = ctx.R3;
                        uint _v102 = 16u;
                        uint _v103 = (_v101 - _v102);
                        // These flags match a compare of the just-incremented index against 16.
                        ctx.N = ((int)_v103 < 0); ctx.Z = (_v103 == 0u); ctx.C = (_v101 >= _v102);
                        ctx.V = (int)((_v101 ^ _v102) & (_v101 ^ _v103)) < 0;
                    }
                    /* branch */
                    if (ctx.N != ctx.V)
                    {
                        // N differing from V means signed less-than, so the loop repeats until R3
                        // reaches 16, by which point indices 0 through 15 have been cleared.
                        Scheduler.Cycles += 4L;
                    }
                    else
                    {
                        Scheduler.Cycles += 2L;
                        uint _v104 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_v104, (_v104 & 1u) != 0u);
                        // A target equal to the caller's return address just breaks out. A target
                        // at the loop head re-enters the loop, and one elsewhere inside this
                        // routine throws. Any other target runs as an indirect jump followed by
                        // TailJump.
                        if ((_v104 & ~1u) != returnAddr)
                        {
                            if ((_v104 & ~1u) == 0x03801C0Au) continue;
                            if ((_v104 & ~1u) - 0x03801BFEu < 0x18u) throw Recomp.JumpError("FUN_03801BFC", 0x03801C14u, _v104);
                            uint _lr = ctx.R14;
                            Recomp.IndirectJump(ctx, _v104);
                            Recomp.TailJump(ctx, _lr, returnAddr);
                        }
                        break;
                    }
                }
                // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            public static void FUN_03801CBC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03801CBC);
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x03801CBC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03801CBC); }
                uint _v129 = ctx.R4;
                uint _v130 = 0u;
                uint _v131 = (_v129 + _v130);
                // Adding zero cannot carry or overflow, so C and V end false. N and Z come from
                // the zero moved into R2, so Z ends true.
                ctx.C = (_v131 < _v129);
                ctx.V = (int)((_v129 ^ _v131) & (_v130 ^ _v131)) < 0;
                ctx.R0 = _v131;
                ctx.R1 = 1;
                uint _v133 = 0u;
                ctx.N = ((int)_v133 < 0); ctx.Z = (_v133 == 0u);
                ctx.R2 = _v133;
                // FUN_03801CC2 receives these registers and flags, and this routine does nothing
                // after the call.
                Funcs.FUN_03801CC2(ctx);
            }
        }
    }
}
