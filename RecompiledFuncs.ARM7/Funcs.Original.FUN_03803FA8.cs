/*
 * Saves R3 and R14, then writes 1 to the word at offset 4 from the address held in the word at
 * 0x03803FC0. It then calls FUN_03803E00 with R1 = 0 and with R0 and R3 loaded from the words at
 * 0x03803FC4 and 0x03803FC8. On return it pops the two saved words and returns through the second.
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

        public static void FUN_03803FA8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803FA8);
            
            
            uint __return = ctx.R14 & ~1U;
            
            // A resume at 0x03803FBA skips the whole setup and the call and runs only the
            // epilogue, which reads the frame at the current SP.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03803FBA))
            {
            Scheduler.Cycles += 24;
            Recomp.NoteBlock(ctx, 0x03803FA8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803FA8);
            uint _r13 = ctx.R13;
            // R3 goes to SP and R14 to SP+4, then SP drops by 8.
            uint r13 = (uint)(_r13 - 8);
            Memory.Write32(r13 + 0, ctx.R3);
            Memory.Write32(r13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2);
            ctx.R13 = (uint)(_r13 - 8);
            ctx.R0 = Loads.Word(0x03803FC0);
            uint _r2 = 1;
            ctx.R2 = _r2;
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            ctx.R0 = Loads.Word(0x03803FC4);
            ctx.R3 = Loads.Word(0x03803FC8);
            uint _r1 = 0;
            ctx.N = (int)_r1 < 0;
            ctx.Z = _r1 == 0;
            ctx.R1 = _r1;
            Scheduler.Cycles += 4;
            // The return address 0x03803FBA is passed with bit 0 set, marking Thumb state.
            ctx.R14 = 0x03803FBB;
            Recomp.PushActiveCall(0x03803FBA);
            Funcs.FUN_03803E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803FBA))
                return;
            }

            Scheduler.Cycles += 10;
            uint _r14 = ctx.R13;
            uint addr = _r14;
            // The first pop restores the saved R3, and the second overwrites it with the saved
            // R14. R3 therefore leaves holding the return address, and SP ends 8 higher.
            ctx.R3 = Memory.Read32(addr);
            ctx.R13 = (uint)(_r14 + 4);
            uint _r11 = ctx.R13;
            uint addr1 = _r11;
            ctx.R3 = Memory.Read32(addr1);
            ctx.R13 = (uint)(_r11 + 4);
            uint _r12 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r12, (_r12 & 1U) != 0);
            // No label inside this routine can be re-entered, so any in-routine address other than
            // the caller's return raises JumpError.
            if ((_r12 & ~1U) != __return)
            {
                if ((uint)((_r12 & ~1U) - (uint)(0x03803FAA)) < (uint)(0x03803FC0 - 0x03803FAA))
                {
                    throw Recomp.JumpError("FUN_03803FA8", 0x03803FBE, _r12);
                }

                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _r12);
                Recomp.TailJump(ctx, _lr, __return);
            }

            // The Thumb bit is taken from bit 0 of the popped address, not from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_r12 & 1U) << 5), 255);
            
        }
        }
    }
}
