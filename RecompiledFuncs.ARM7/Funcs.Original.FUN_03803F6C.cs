/*
 * Writes a zero halfword to the address held in the word at 0x03803FA4 and spins until bit 7 of
 * the halfword two bytes below it is clear. It then reads a halfword back and compares its low
 * byte with the byte at the pointer stored at R0+4. On a mismatch the word at R0+12 is cleared,
 * and the word at R0 is set to 1 if it was 2 or more. On both paths the pointer at R0+4 is then
 * advanced by one.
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

        public static void FUN_03803F6C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803F6C);
            
            
            uint __return = ctx.R14 & ~1U;
            
            // A resume at 0x03803F76 re-enters the polling loop, and one at 0x03803F9A goes to the
            // pointer increment. Both rely on R0 still pointing at the structure. The first also
            // relies on R1 = 0x80 and on R3 at the polled address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03803F76))
                {
                    goto L0;
                }

                if (Recomp.TakePendingResume(0x03803F9A))
                {
                    goto L1;
                }

            }

            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x03803F6C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F6C);
            uint _r11 = Loads.Word(0x03803FA4);
            ctx.R1 = _r11;
            uint _r2 = 0;
            ctx.R2 = _r2;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            uint _r12 = ctx.R1 - 2;
            ctx.R3 = _r12;
            ctx.R1 = 0x80;
            
            L0:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x03803F76);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803F76);
            // HandleEvents runs on each pass once NextEvent is reached, so waiting here does not
            // stall scheduled events.
            ctx.R2 = Loads.Halfword(ctx.R3);
            uint _and = ctx.R2 & ctx.R1;
            ctx.Z = _and == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L0;
            }

            Scheduler.Cycles += 24;
            ctx.R1 = Loads.Word(0x03803FA4);
            ctx.R1 = Loads.Halfword(ctx.R1);
            // Shifting left then right by 24 keeps only the low byte, zero-extended: 0x12AB
            // becomes 0xAB.
            ctx.R1 = ctx.R1 << 24;
            ctx.R2 = ctx.R1 >> 24;
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            ctx.R1 = Memory.Read8(ctx.R1);
            // Only Z is taken from the difference, so the test is plain equality. R0 keeps the
            // structure pointer because the difference stays in a local.
            uint _r0 = unchecked(ctx.R2 - ctx.R1);
            ctx.Z = _r0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 12;
                ctx.R1 = 0;
                Memory.Write32(ctx.R0 + 12, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R0);
                // Subtracting 1 sets C when the word is at least 1 and Z when it is exactly 1. The
                // store therefore runs only for 2 or more: 5 becomes 1, while 1 and 0 stay as they
                // are.
                uint _r13 = ctx.R1;
                uint __op2_1 = 1;
                uint _r16 = unchecked(_r13 - __op2_1);
                ctx.Z = _r16 == 0;
                ctx.C = _r13 >= __op2_1;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    ctx.R1 = 1;
                    Memory.Write32(ctx.R0 + 0, ctx.R1);
                }
                else
                {
                    Scheduler.Cycles += 4;
                }
            }

            L1:
            Scheduler.Cycles += 10;
            // The increment runs on both the match and the mismatch path, so the compared pointer
            // moves forward one byte either way.
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            uint _r14 = ctx.R1;
            uint __op2_0 = 1;
            uint _r15 = unchecked(_r14 + __op2_0);
            ctx.N = (int)_r15 < 0;
            ctx.Z = _r15 == 0;
            ctx.C = _r15 < _r14;
            ctx.V = (int)((_r14 ^ _r15) & (__op2_0 ^ _r15)) < 0;
            ctx.R1 = _r15;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint _lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1U) != 0);
            // A return address of 0x03803F76 goes back to polling, and 0x03803F9A goes back to the
            // increment. Other addresses inside this routine raise JumpError.
            if ((_lr & ~1U) != __return)
            {
                if ((_lr & ~1U) == 0x03803F76)
                {
                    goto L0;
                }

                if ((_lr & ~1U) == 0x03803F9A)
                {
                    goto L1;
                }

                if ((uint)((_lr & ~1U) - (uint)(0x03803F6E)) < (uint)(0x03803FA2 - 0x03803F6E))
                {
                    throw Recomp.JumpError("FUN_03803F6C", 0x03803FA0, _lr);
                }

                uint _lr1 = ctx.R14;
                Recomp.IndirectJump(ctx, _lr);
                Recomp.TailJump(ctx, _lr1, __return);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
            
        }
        }
    }
}
