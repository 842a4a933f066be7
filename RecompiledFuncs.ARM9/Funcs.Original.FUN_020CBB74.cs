/*
 * Copies the signed halfword at R0+0xC into slot 0 of the 8-byte entry in the table at 0x021AB81C,
 * selected by the signed byte at R0+0x10, then returns straight through R14 without touching the
 * stack.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020CBB74(RecompContext ctx) {
                Recomp.NoteEntry(34388852);
                uint ARM9_020CBB74_lr = ctx.R14 & 0xFFFFFFFE;
                ARM9_020CBB74_020CBB74:
                Scheduler.Cycles += CPUTiming.FetchCycles(34388832, 6, true) + CPUTiming.FetchCycles(34388864, 2, true);
                Recomp.NoteBlock(ctx, 34388852);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34388852);
                ctx.R1 = 0x00000000 + 0x0000000C;
                ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R1 = 0x00000000 + 0x00000010;
                // The index is a sign-extended byte, so it ranges from -128 to 127. For example,
                // -1 makes R1 = 0xFFFFFFF8, and the address sum wraps to 8 bytes below the table
                // base.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R0 << 3;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // C is bit 29 of the index, which is the last bit shifted out by the shift left of
                // 3.
                ctx.C = (ctx.R0 & 0x20000000) != 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388868);
                ctx.R0 = 0x00000000 + 0x021AB81C;
                // Only the low 16 bits of R2 are stored; for example, index 2 writes to
                // 0x021AB82C.
                Memory.Write16(ctx.R0 + ctx.R1, (ushort)(ctx.R2));
                uint ARM9_020CBB74_129 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ARM9_020CBB74_129, (ARM9_020CBB74_129 & 1u) != 0);
                // A mismatched return target inside 0x020CBB76-0x020CBB86 throws JumpError; any
                // other target is forwarded through IndirectJump and then TailJump.
                if ((ARM9_020CBB74_129 & ~1u) != ARM9_020CBB74_lr) {
                    if ((ARM9_020CBB74_129 & ~1u) >= 34388854 && (ARM9_020CBB74_129 & ~1u) <= 34388870) throw Recomp.JumpError("FUN_020CBB74", 34388866, ARM9_020CBB74_129);
                    uint ARM9_020CBB74_hijack_link_131 = ctx.R14;
                    Recomp.IndirectJump(ctx, ARM9_020CBB74_129);
                    Recomp.TailJump(ctx, ARM9_020CBB74_hijack_link_131, ARM9_020CBB74_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((uint)ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
