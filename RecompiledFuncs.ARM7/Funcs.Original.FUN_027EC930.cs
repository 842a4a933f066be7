/*
 * Stores the low 16 bits of R1 into the field at offset 12 of record number R0 in a table of
 * 28-byte records. The table base is read from offset 0x31c of an object reached through the word
 * at 0x027ec94c. The method then returns without pushing a frame.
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
        public static void FUN_027EC930(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC930);
            uint _entryLR = ctx.R14 & ~1u;
            Scheduler.Cycles += 48;
            Recomp.NoteBlock(ctx, 0x027EC930);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EC930); // 027ec930
            ctx.R3 = Loads.Word(0x027ec94c);
            ctx.R2 = (uint)(28);
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R3 = Loads.Word((uint)(ctx.R3 + (uint)(199 << 2) /* 0x31c */));
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R2);
            {
                // Record address = R0*28 + table base. For R0 = 2 the record starts at table+56,
                // so the field written below is at table+68.
                uint tmpMulRes = ctx.R0 * ctx.R2 + ctx.R3;
                ctx.R2 = tmpMulRes;
            }
            Memory.Write16((uint)(ctx.R2 + 12) /* 0xc */, (ushort)(ctx.R1));
            uint jmpTgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmpTgt, (jmpTgt & 1) != 0);
            if ((jmpTgt & ~1u) != _entryLR) // Tail jump
            {
                // Only return targets inside this short body, 0x027EC932 to 0x027EC94B, are
                // rejected. Any other foreign LR is passed to IndirectJump.
                if ((jmpTgt & ~1u) - 0x027EC932u < 0x1Au)
                {
                    throw Recomp.JumpError("FUN_027EC930", 0x027EC948u, jmpTgt);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jmpTgt);
                Recomp.TailJump(ctx, savedLR, _entryLR);
            }
            // Clears CPSR bit 5, then sets it again when the return address has bit 0 set.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
