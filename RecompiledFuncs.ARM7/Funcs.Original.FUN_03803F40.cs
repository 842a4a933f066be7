/*
 * Reads the byte at the pointer stored at R0+4 and writes it as a halfword to the address held in
 * the word at 0x03803F68, then advances the pointer by one. It then spins until bit 7 of the
 * halfword two bytes below that address is clear, and reads a halfword back from the first
 * address. R2 and R3 are kept in an 8-byte frame around this. The value read back is written over
 * the saved R2 slot, so the popped R2 carries it instead of its value from entry.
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

        public static void FUN_03803F40(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803F40);
            
            
            uint __return = ctx.R14 & ~1U;
            
            // A resume at 0x03803F54 skips the frame push and the byte write. The poll relies on
            // R0 = 0x80 and on R2 pointing at the polled halfword.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03803F54))
            {
            Scheduler.Cycles += 28;
            Recomp.NoteBlock(ctx, 0x03803F40);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F40);
            uint _r13 = ctx.R13;
            // R2 goes to SP and R3 to SP+4, then SP drops by 8.
            uint r13 = (uint)(_r13 - 8);
            Memory.Write32(r13 + 0, ctx.R2);
            Memory.Write32(r13 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2);
            ctx.R13 = (uint)(_r13 - 8);
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            ctx.R2 = Loads.Word(0x03803F68);
            // The byte is zero-extended into R1, so 0xAB is written as the halfword 0x00AB.
            ctx.R1 = Memory.Read8(ctx.R1);
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            // R2 now points two bytes below the written address, at the halfword polled below.
            ctx.R2 = ctx.R2 - 2;
            uint _r12 = ctx.R1;
            uint __op2_0 = 1;
            uint _r14 = unchecked(_r12 + __op2_0);
            ctx.C = _r14 < _r12;
            ctx.V = (int)((_r12 ^ _r14) & (__op2_0 ^ _r14)) < 0;
            ctx.R1 = _r14;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint _r1 = 0x80;
            ctx.R0 = _r1;
            }

            while (true)
            {
            // HandleEvents still gets its turn on every pass, so scheduled events run while the
            // loop waits for bit 7 to clear.
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x03803F54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F54);
            uint _r11 = Loads.Halfword(ctx.R2);
            ctx.R1 = _r11;
            uint _and = ctx.R1 & ctx.R0;
            ctx.N = (int)_and < 0;
            ctx.Z = _and == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                continue;
            }

            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Word(0x03803F68);
            ctx.R1 = Loads.Halfword(ctx.R0);
            // R0 is set to SP and keeps that value on return. The halfword goes into the saved-R2
            // slot at SP+0.
            ctx.R0 = ctx.R13;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint _r14 = ctx.R13;
            uint addr = _r14;
            uint _r2 = Memory.Read32(addr + 0);
            ctx.R2 = _r2;
            uint _r3 = Memory.Read32(addr + 4);
            ctx.R3 = _r3;
            // Both saved words are read back and SP returns to its value from entry.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2);
            ctx.R13 = (uint)(_r14 + 8);
            uint _r0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r0, (_r0 & 1U) != 0);
            // A return address of 0x03803F54 resumes polling. Other addresses inside this routine
            // raise JumpError.
            if ((_r0 & ~1U) != __return)
            {
                if ((_r0 & ~1U) == 0x03803F54)
                {
                    continue;
                }

                if ((uint)((_r0 & ~1U) - (uint)(0x03803F42)) < (uint)(0x03803F66 - 0x03803F42))
                {
                    throw Recomp.JumpError("FUN_03803F40", 0x03803F64, _r0);
                }

                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _r0);
                Recomp.TailJump(ctx, _lr, __return);
            }

            break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
            
        }
        }
    }
}
