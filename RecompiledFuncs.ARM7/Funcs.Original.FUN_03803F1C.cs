/*
 * Writes a zero halfword to the address held in the word at 0x03803F3C. It then spins until bit 7
 * of the halfword two bytes below that address reads clear, and reads the halfword back from the
 * first address. The low byte of that value is stored through the byte pointer kept at R0+8, and
 * the pointer is moved up by one. R0 is not changed, so repeated calls fill consecutive bytes.
 */
using System;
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

        public static void FUN_03803F1C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803F1C);
            
            
            uint __return = ctx.R14 & ~1U;
            
            // A resume at 0x03803F26 skips the setup and starts polling. It relies on R1 = 0x80
            // and on R3 still holding the polled address.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03803F26))
            {
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x03803F1C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F1C);
            uint _r1 = Loads.Word(0x03803F3C);
            ctx.R1 = _r1;
            uint _r2 = 0;
            ctx.R2 = _r2;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            uint _r12 = ctx.R1 - 2;
            ctx.R3 = _r12;
            uint _r11 = 0x80;
            ctx.R1 = _r11;
            }

            // Each pass charges cycles and lets HandleEvents run once NextEvent is reached, so
            // scheduled events keep being processed while the loop waits. A halfword of 0x0080
            // keeps looping, and 0x007F exits.
            while (true)
            {
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x03803F26);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F26);
            uint _r2 = Loads.Halfword(ctx.R3);
            ctx.R2 = _r2;
            uint _and = ctx.R2 & ctx.R1;
            ctx.Z = _and == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                continue;
            }

            Scheduler.Cycles += 24;
            ctx.R1 = Loads.Word(0x03803F3C);
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 8);
            // Only the low byte is stored: a halfword of 0x12AB writes 0xAB.
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            // The pointer is read again from R0+8 and stored back one higher. The flags from the
            // add are kept in ctx but not tested here.
            ctx.R1 = Loads.Word(ctx.R0 + 8);
            uint _r12 = ctx.R1;
            uint __op2_0 = 1;
            uint _r13 = unchecked(_r12 + __op2_0);
            ctx.N = (int)_r13 < 0;
            ctx.Z = _r13 == 0;
            ctx.C = _r13 < _r12;
            ctx.V = (int)((_r12 ^ _r13) & (__op2_0 ^ _r13)) < 0;
            ctx.R1 = _r13;
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            uint _lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1U) != 0);
            // A return address of 0x03803F26 restarts the polling loop. Any other address inside
            // this routine raises JumpError.
            if ((_lr & ~1U) != __return)
            {
                if ((_lr & ~1U) == 0x03803F26)
                {
                    continue;
                }

                if ((uint)((_lr & ~1U) - (uint)(0x03803F1E)) < (uint)(0x03803F3C - 0x03803F1E))
                {
                    throw Recomp.JumpError("FUN_03803F1C", 0x03803F3A, _lr);
                }

                uint _lr1 = ctx.R14;
                Recomp.IndirectJump(ctx, _lr);
                Recomp.TailJump(ctx, _lr1, __return);
            }

            break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
            
        }
        }
    }
}
