/*
 * Tests bit 10 (0x400) of a halfword read from the same fixed address that FUN_020791D8 reads.
 * When the bit is set, it flips bit 0 of a byte at another fixed address and leaves R0 = 1.
 * Otherwise it changes no memory and leaves R0 = 0. Nothing is pushed; it uses only R0 to R2 and
 * returns through R14.
 */
namespace RecompiledFuncs.ARM9;

using global::System;
using global::System.Runtime.CompilerServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from 02079220 to 02079248. Calling conventions: inputs = [], return value = none, callee-saved = none.
        /// Blocks can only be entered via: jumps, calls, returns, or <c>FailResume</c>.
        /// </summary>
        public static void FUN_02079220(RecompContext ctx)
        {
            Recomp.NoteEntry(34050592);
            // Return address with the Thumb bit cleared, compared with R14 at exit to tell a plain
            // return from a jump.
            uint _initialReturnAddress = ctx.R14 & ~1u;

            // Automatic resume dispatch for FailResume / longjmp landings.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34050620))
            {
                // A pending resume at the exit label skips both the test and the toggle.
                goto loc_0207923C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34050592, 9, true);
            Recomp.NoteBlock(ctx, 34050592);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050592);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050624);
            ctx.R1 = 34771354;
            // R0 is cleared before the branch, so the bit-clear path leaves 0 as its result.
            ctx.R0 = 0;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 1;
            // lsls       r1, r1, #0xa
            ctx.R1 <<= 10 % 32;
            // ands       r1, r2
            ctx.R1 &= ctx.R2;
            // lsls       r1, r1, #0x10
            ctx.R1 <<= 16 % 32;
            // lsrs       r1, r1, #0x10
            uint r_nz_im = (uint)ctx.R1 >> 16 % 32;
            ctx.N = (int)r_nz_im < 0;
            // Z set means bit 10 is clear: a halfword of 0x0400 masks to 0x400 and falls through,
            // while 0x03FF masks to 0 and branches.
            ctx.Z = r_nz_im == 0;
            ctx.C = ((uint)ctx.R1 & 0x8000u) != 0;
            ctx.R1 = r_nz_im;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050620, true);
                goto loc_0207923C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34050592, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050628);
            ctx.R1 = 35256249;
            ctx.R0 = 1;
            // Read-modify-write of one byte: XOR with R0 = 1 flips bit 0, so 0x00 becomes 0x01 and
            // 0x01 becomes 0x00, keeping the other bits.
            ctx.R2 = Memory.Read8(ctx.R1);
            // eors       r2, r0
            uint r_tmp_eor_im = (uint)ctx.R2 ^ (uint)ctx.R0;
            ctx.N = (int)r_tmp_eor_im < 0;
            ctx.Z = r_tmp_eor_im == 0;
            ctx.R2 = r_tmp_eor_im;

            // strb       r2, [r1]
            Memory.Write8(ctx.R1, (byte)ctx.R2);

        loc_0207923C:
            do
            {
                // A return address other than the entry one goes to the exit label if it matches,
                // throws JumpError inside this function's range, and otherwise uses IndirectJump
                // and TailJump.
                Scheduler.Cycles += CPUTiming.FetchCycles(34050592, 1, true);
                // bx         lr
                { uint r_pc = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(r_pc, (r_pc & 1) != 0); if ((r_pc & ~1u) != _initialReturnAddress) { uint r_pc_arg = r_pc & ~1u; if (r_pc_arg == 34050620) goto loc_0207923C; if (r_pc_arg >= 34050594 && r_pc_arg < 34050632) throw Recomp.JumpError("FUN_02079220", 34050620, r_pc); var r_pc_tmp = ctx.R14; Recomp.IndirectJump(ctx, r_pc); Recomp.TailJump(ctx, r_pc_tmp, _initialReturnAddress); } }
                // The CPSR Thumb bit follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
                return;
            } while (false);
        }
    }
}
