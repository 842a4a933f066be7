/*
 * Runs the closing steps of FUN_027F12E8 as a separate entry. Its entry number, 41882504, is the
 * value FUN_027F12E8 places in R14 before calling FUN_027EE6B0, and the body repeats that method's
 * steps from its L4 label on. It calls FUN_027EC6F8 with R6, then FUN_037F8860 with R10 and R6 -
 * 16, and clears a halfword under the pointer at R11. It calls FUN_027F09CC when R5 and the
 * halfword at R10+8 are both nonzero, then returns by popping ten saved words. R5, R6, R10, R11
 * and the stack are used as found, so the caller must set them up.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F1388(LibRecomp.RecompContext ctx)
        {
            // Recomp references
            // Direct: FUN_027EC6F8, FUN_027F09CC
            // Indirect: FUN_037F8860
            // Tables: (none)
            Recomp.NoteEntry(41882504);
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            // Resume points are the return addresses of the three calls below; a match jumps
            // straight past the call that was interrupted.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41882512))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(41882524))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(41882564))
                {
                    goto L2;
                }
            }

            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41882504);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41882504);
            }

            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41882512;
            Recomp.PushActiveCall(41882512);
            Funcs.FUN_027EC6F8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is still in progress after the call, execution carries on only when
            // TryResumeAt accepts this return address. Otherwise the method returns and leaves the
            // unwind to its caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882512)) return;
        L0: ;
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R10;
            ctx.R1 = ctx.R6 - 16u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41882524;
            Recomp.PushActiveCall(41882524);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882524)) return;
        L1: ;
            // The halfword at offset 1088 (1024 + 64) from the address in the word at R11 is
            // cleared whatever R5 holds. The store does not change Z, so the R5 test still decides
            // whether the halfword at R10+8 is read.
            Scheduler.Cycles += 48L;
            ctx.R0 = Loads.Word(ctx.R11);
            {
                uint _src = ctx.R5;
                uint _imm = 0u;
                uint _res = _src - _imm;
                ctx.SetFlags_Sub(_src, _imm, _res);
            }
            ctx.R1 = ctx.R0 + 1024u;
            ctx.R0 = 0u;
            Memory.Write16(ctx.R1 + 64u, (ushort)ctx.R0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Halfword(ctx.R10 + 8);
            }

            if (!ctx.Z)
            {
                uint _src = ctx.R0;
                uint _imm = 0u;
                uint _res = _src - _imm;
                ctx.SetFlags_Sub(_src, _imm, _res);
            }
            // Z is set when R5 was zero or the halfword at R10+8 is zero. FUN_027F09CC is called
            // with R0 = 1 only when both are nonzero.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {

                Scheduler.Cycles += 8L;
                ctx.R0 = 1u;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41882564;
                Recomp.PushActiveCall(41882564);
                Funcs.FUN_027F09CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882564)) return;
            }

        L2: ;
            // Pops R3–R11 and R14 from ten words at R13 and raises R13 by 40. A return to the
            // entry point ends the loop, and a return to 41882564, the label after the
            // FUN_027F09CC call, pops again. Other addresses in the 66 bytes starting two past the
            // entry throw, and the rest go to IndirectJump and TailJump.
            while (true)
            {
                Scheduler.Cycles += 10L;
                uint _pop = ctx.R13;
                uint _popAddr = _pop;
                ctx.R3 = Memory.Read32(_popAddr);
                ctx.R4 = Memory.Read32(_popAddr + 4u);
                ctx.R5 = Memory.Read32(_popAddr + 8u);
                ctx.R6 = Memory.Read32(_popAddr + 12u);
                ctx.R7 = Memory.Read32(_popAddr + 16u);
                ctx.R8 = Memory.Read32(_popAddr + 20u);
                ctx.R9 = Memory.Read32(_popAddr + 24u);
                ctx.R10 = Memory.Read32(_popAddr + 28u);
                ctx.R11 = Memory.Read32(_popAddr + 32u);
                ctx.R14 = Memory.Read32(_popAddr + 36u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 10);
                ctx.R13 = _pop + 40u;
                uint retAddr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
                if ((retAddr & 0xFFFFFFFEu) == lr)
                {
                    break;
                }

                if ((retAddr & 0xFFFFFFFEu) == 41882564u)
                {
                    continue;
                }
                if ((retAddr & 0xFFFFFFFEu) - 41882506u < 66u)
                {
                    throw Recomp.JumpError("static_2_027F1388", 0x027F13C8u, retAddr);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, savedLR, lr);
                break;
            }
            // Copies CPSR bit 5 (Thumb state) from bit 0 of R14, keeping the other bits, so an odd
            // return address leaves the bit set.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14) & 1u) << 5), 0xFF);
        }
    }
}
