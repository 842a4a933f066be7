/*
 * Reads a halfword from a fixed address once and uses two of its bits to step the value in R0
 * within the count in R1. Bit 9 (0x200) decrements R0, wrapping below zero to R1 - 1. Bit 8
 * (0x100) increments it, wrapping to 0 once it reaches R1. Each step that runs also stores 8 into
 * its own fixed halfword address. R4 and R14 are pushed on entry, popped on exit, and the stepped
 * value is left in R0. With both bits set the steps run in turn, so R0 = 2 with R1 = 5 goes to 1
 * and back to 2.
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
        /// Recompiled from 020791d8 to 02079220. Calling conventions: inputs = [r0 r1], callee-saved = [r4 r14].
        /// Blocks can only be entered via: jumps, calls, returns, or <c>FailResume</c>.
        /// </summary>
        public static void FUN_020791D8(RecompContext ctx)
        {
            Recomp.NoteEntry(34050520);
            // Return address with the Thumb bit cleared; the exit compares the popped PC against
            // it to tell a plain return from a jump to a label or elsewhere.
            uint _initialReturnAddress = ctx.R14 & ~1u;

            // Automatic resume dispatch for FailResume / longjmp landings.
            if (Recomp.HasPendingResume)
            {
                // A pending FailResume or longjmp landing at one of the four labels jumps straight
                // there, skipping the prologue and its push.
                if (Recomp.TakePendingResume(34050544)) goto loc_020791F0;
                if (Recomp.TakePendingResume(34050550)) goto loc_020791F6;
                if (Recomp.TakePendingResume(34050570)) goto loc_0207920A;
                if (Recomp.TakePendingResume(34050576)) goto loc_02079210;
            }

            // push       {r4 r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(34050496, 4, true) + CPUTiming.FetchCycles(34050528, 5, true);
            Recomp.NoteBlock(ctx, 34050520);
            // Runs due scheduler events before any register or memory work once the cycle count
            // has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050520);

            // Pushes R4 then R14 in an 8-byte frame; the pop at the exit reads them back from the
            // same offsets, so the layout must match.
            ctx.R13 -= 8;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050580);
            ctx.R2 = 34771354;
            ctx.R3 = 2;
            // R2 keeps this halfword untouched through the first test, so the second test at
            // loc_020791F6 reuses it without a second read.
            ctx.R2 = Loads.Halfword(ctx.R2);
            // lsls       r3, r3, #0x8
            ctx.R3 <<= 8 % 32;
            // ands       r3, r2
            ctx.R3 &= ctx.R2;
            // lsls       r3, r3, #0x10
            ctx.R3 <<= 16 % 32;
            // lsrs       r3, r3, #0x10
            uint r_nz_im = (uint)ctx.R3 >> 16 % 32;
            // Z is set when bit 9 is clear; the shift left then right by 16 zero-extends the
            // masked value.
            ctx.Z = r_nz_im == 0;
            ctx.R3 = r_nz_im;

            // Bit 9 clear skips both the decrement and its store of 8.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050550, true);
                goto loc_020791F6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34050528, 2, true);
            { var r_op_or = (uint)ctx.R0; var r_op_add = (uint)1; var r_result = r_op_or - r_op_add;
                // Only N and V are computed; N alone decides the next branch, so a result of 0
                // counts as non-negative. R0 = 0 gives 0xFFFFFFFF with N set.
                ctx.N = (int)r_result < 0;
                ctx.V = (int)(((r_op_or ^ r_op_add) & (r_op_or ^ r_result))) < 0;
                ctx.R0 = (uint)r_result;
            }
            // A non-negative result keeps R0 - 1, e.g. R0 = 3 becomes 2.
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050544, true);
                goto loc_020791F0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34050528, 1, true);
            { var r_op_or = (uint)ctx.R1; var r_op_add = (uint)1; var r_result = r_op_or - r_op_add;
                // Wrap-around: R0 becomes R1 - 1, e.g. R1 = 5 gives 4; N stays as the previous
                // subtraction set it.
                ctx.V = (int)(((r_op_or ^ r_op_add) & (r_op_or ^ r_result))) < 0;
                ctx.R0 = (uint)r_result;
            }

        loc_020791F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34050528, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050584);
            // Stores 8 to a fixed halfword address; reached only when bit 9 was set.
            ctx.R3 = 35256584;
            ctx.R4 = 8;
            // strh       r4, [r3]
            Memory.Write16(ctx.R3, (ushort)ctx.R4);

        loc_020791F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34050528, 5, true) + CPUTiming.FetchCycles(34050560, 1, true);
            // The second test masks the same halfword in R2 with 0x100 (bit 8).
            ctx.R3 = 1;
            // lsls       r3, r3, #0x8
            ctx.R3 <<= 8 % 32;
            // ands       r2, r3
            ctx.R2 &= ctx.R3;
            // lsls       r2, r2, #0x10
            ctx.R2 <<= 16 % 32;
            // lsrs       r2, r2, #0x10
            uint r_nz_im_2 = (uint)ctx.R2 >> 16 % 32;
            ctx.N = (int)r_nz_im_2 < 0;
            ctx.Z = r_nz_im_2 == 0;
            // C takes bit 15 of the value shifted left by 16, whose low 16 bits are zero, so C
            // ends clear.
            ctx.C = ((uint)ctx.R2 & 0x8000u) != 0;
            ctx.R2 = r_nz_im_2;

            // Bit 8 clear goes straight to the epilogue, leaving R0 as the first step set it.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050576, true);
                goto loc_02079210;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34050560, 3, true);
            // Increment step; R0 = 3 with R1 = 5 becomes 4 and is kept.
            ctx.R0 += 1;
            // cmp        r0, r1
            uint r_op_cmp = (uint)ctx.R0; uint r_op_cmp_2 = (uint)ctx.R1; uint r_cmp_result = r_op_cmp - r_op_cmp_2;
            ctx.N = (int)r_cmp_result < 0;
            ctx.C = (uint)r_op_cmp >= r_op_cmp_2;
            ctx.V = (int)(((r_op_cmp ^ r_op_cmp_2) & (r_op_cmp ^ r_cmp_result))) < 0;
            // N != V means R0 < R1 as signed values, so the incremented value is kept and the
            // reset to 0 is skipped.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050570, true);
                goto loc_0207920A;
            }
            // movs       r0, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(34050560, 1, true);
            // Reached when R0 >= R1: R0 = 5 with R1 = 5 wraps to 0.
            ctx.R0 = 0;

        loc_0207920A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34050560, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050588);
            // Stores 8 to a second fixed halfword address; reached only when bit 8 was set.
            ctx.R1 = 35256576;
            { var r_mov_tmp = (uint)8; ctx.N = (int)r_mov_tmp < 0; ctx.Z = r_mov_tmp == 0; ctx.R2 = r_mov_tmp; }

            Memory.Write16(ctx.R1, (ushort)ctx.R2);

        loc_02079210:
            do
            {
                // Epilogue: restores R4, takes the pushed return address as the new PC and
                // releases the 8-byte frame. A PC equal to the entry return address returns
                // normally. A PC matching an internal label jumps there, and one elsewhere inside
                // this function's range throws JumpError. Any other PC goes through IndirectJump
                // and TailJump.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050560, 1, true);
                // pop        {r4 r15}
                { uint r_sp = ctx.R13; uint r_sp_local = r_sp; ctx.R4 = Memory.Read32(r_sp_local + 0x0); { uint r_sp_load = r_sp_local + 0x4; uint r_pc = Memory.Read32(r_sp_load); Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false); ctx.R13 += 8; Scheduler.Cycles += CPUTiming.JumpCycles(r_pc, (r_pc & 1) != 0); if ((r_pc & ~1u) != _initialReturnAddress) { uint r_pc_arg = r_pc & ~1u; if (r_pc_arg == 34050544) goto loc_020791F0; if (r_pc_arg == 34050550) goto loc_020791F6; if (r_pc_arg == 34050570) goto loc_0207920A; if (r_pc_arg == 34050576) goto loc_02079210; if (r_pc_arg >= 34050522 && r_pc_arg < 34050592) throw Recomp.JumpError("FUN_020791D8", 34050576, r_pc); var r_pc_tmp = ctx.R14; Recomp.IndirectJump(ctx, r_pc); Recomp.TailJump(ctx, r_pc_tmp, _initialReturnAddress); } } }
                // Sets the CPSR Thumb bit (bit 5, 0x20) from bit 0 of R14 before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
                return;
            } while (false);
        }
    }
}
