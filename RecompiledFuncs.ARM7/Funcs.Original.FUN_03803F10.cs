/*
 * Jumps, without changing R14, to the address held in a word at a fixed address. When that address
 * equals the caller's return address, the method simply returns and sets the Thumb bit from R14
 * bit 0. A target of 0x03803F14 repeats the load, and other addresses inside this routine raise
 * JumpError. Every other target goes through IndirectJump and then TailJump.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {

        public static void FUN_03803F10(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803F10);
            
            
            uint __return = ctx.R14 & ~1U;
            
            // A pending resume at 0x03803F14 skips the entry cycle charge and event check and goes
            // straight to the load.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03803F14))
            {
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 0x03803F10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F10);
            Scheduler.Cycles += 4;
            }

            while (true)
            {
            Scheduler.Cycles += 4;
            uint _r38 = Loads.Word(0x03803F18);
            // The jump is costed with the second argument fixed at false, whatever bit 0 of the
            // loaded word holds.
            Scheduler.Cycles += CPUTiming.JumpCycles(_r38, false);
            if ((_r38 & ~1U) != __return)
            {
                if ((_r38 & ~1U) == 0x03803F14)
                {
                    continue;
                }

                if ((uint)((_r38 & ~1U) - (uint)(0x03803F12)) < (uint)(0x03803F18 - 0x03803F12))
                {
                    throw Recomp.JumpError("FUN_03803F10", 0x03803F14, _r38);
                }

                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _r38);
                Recomp.TailJump(ctx, _lr, __return);
            }

            break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
            
        }
        }
    }
}
