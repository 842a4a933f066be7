/*
 * Copies the halfword at offset 26 of record number R0 into offset 24 of the same record, in a
 * table of 28-byte records. The table base is read from offset 0x31c of an object reached through
 * the word at 0x027ec9d0. The copied value is left in R0 on return, and no frame is pushed.
 */
using System;

using LibRecomp;
using LibRecomp.ARM7;

using NTRModern;
using NTRModern.ARM7;

#pragma warning disable CS0164, CS0219, CS8981, CA1416, SYSLIB0050, SYSLIB0051, CS9274

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC9B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC9B0);
            uint _entryLR = ctx.R14 & ~1u;
            Scheduler.Cycles += 54;
            Recomp.NoteBlock(ctx, 0x027EC9B0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EC9B0); // 027ec9b0
            ctx.R2 = Loads.Word(0x027ec9d0);
            ctx.R1 = (uint)(28);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word((uint)(ctx.R2 + (uint)(199 << 2) /* 0x31c */));
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
            {
                // Record address = R0*28 + table base. For R0 = 1 the record is table+28, so the
                // copy reads table+54 and writes table+52.
                uint tmpMulRes = ctx.R0 * ctx.R1 + ctx.R2;
                ctx.R1 = tmpMulRes;
            }
            ctx.R0 = Loads.Halfword((uint)(ctx.R1 + 26) /* 0x1a */);
            Memory.Write16((uint)(ctx.R1 + 24) /* 0x18 */, (ushort)(ctx.R0));
            uint jmpTgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmpTgt, (jmpTgt & 1) != 0);
            if ((jmpTgt & ~1u) != _entryLR) // Tail jump
            {
                // Return targets from 0x027EC9B2 to 0x027EC9CF fall inside this body and raise a
                // jump error. Others go through IndirectJump.
                if ((jmpTgt & ~1u) - 0x027EC9B2u < 0x1Eu)
                {
                    throw Recomp.JumpError("FUN_027EC9B0", 0x027EC9CCu, jmpTgt);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jmpTgt);
                Recomp.TailJump(ctx, savedLR, _entryLR);
            }
            // CPSR bit 5 is cleared and then set from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
