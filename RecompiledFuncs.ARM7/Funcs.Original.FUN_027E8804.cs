/*
 * Tests R6 as a signed count. While R6 is above zero, control goes back into static_2_027E8680 and
 * then through TailJump. Otherwise it discards 0x10 bytes of stack, restores R3–R11 and R14 from
 * the next ten words, drops another 0x10 bytes and returns to the restored R14. The frame it
 * unwinds is the one static_2_027E8680 reads through R13, so the two functions share that frame
 * and the register state in ctx.
 */
using System;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>C# recompilation of function FUN_027E8804</summary>
        public static void FUN_027E8804(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E8804);
            // ctx.R14 here is the value after the CALL/BL instruction at entry, which equals the return address.
            // We want to mask off any Thumb bit, and compare against id to determine if we should return.
            var r34_FUN_027E8804 = ctx.R14 & 0xfffffffe;
            NTRModern.ARM7.Scheduler.Cycles += 8;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E8804);
            // Due events are serviced as soon as the running cycle count reaches the scheduler's
            // next event, before this block's registers are used.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E8804);
            }
            {
                var r0_static_2_027E8804 = ctx.R6;
                var r2_static_2_027E8804 = 0u;
                var result_static_2_027E8804 = r0_static_2_027E8804 - r2_static_2_027E8804;
                ctx.N = (result_static_2_027E8804 & 0x80000000) != 0;
                ctx.Z = result_static_2_027E8804 == 0;
                ctx.C = r0_static_2_027E8804 >= r2_static_2_027E8804;
                // These are the flags of cmp r6, #0. V is always false because subtracting zero
                // cannot overflow, so the branch below reduces to a signed R6 > 0. For example, R6
                // = 0x80000000 counts as negative and does not re-enter the body.
                ctx.V = (int)((r0_static_2_027E8804 ^ r2_static_2_027E8804) & (r0_static_2_027E8804 ^ result_static_2_027E8804)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                var loop_r14 = ctx.R14;
                Funcs.static_2_027E8680(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, loop_r14, r34_FUN_027E8804);
                return;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 18;
            }
            // Skips 0x10 bytes of locals. The ten words loaded next sit above them, and the final
            // +0x10 drops another 0x10 bytes, for 0x48 bytes in total.
            ctx.R13 = ctx.R13 + 0x10;
            var r13_static_2_027E8804 = ctx.R13;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x4);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x8);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0xC);
            ctx.R7 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x10);
            ctx.R8 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x14);
            ctx.R9 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x18);
            ctx.R10 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x1C);
            ctx.R11 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x20);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8804 + 0x24);
            // The ten reads are sequential, so the credit from CPUTiming.SequentialSaving is
            // subtracted from the cycles already charged.
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(r13_static_2_027E8804, 10);
            ctx.R13 = r13_static_2_027E8804 + 0x28;
            ctx.R13 = ctx.R13 + 0x10;
            {
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                var return_id = ctx.R14 & (~1u);
                if (return_id != r34_FUN_027E8804) {
                    // This is an unsigned range test: addresses below entry+2 wrap to large
                    // values. As a result, only 0x027E8806 to 0x027E881B throw JumpError, and any
                    // other address goes through IndirectJump and TailJump.
                    if ((return_id - (0x027E8804 + 2)) < 22) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E8804", 0x027E8818, ctx.R14);
                    }
                    var return_r14 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ctx.R14);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_FUN_027E8804);
                }
                // Reached when the restored R14 matches the entry return address. CPSR bit 5 is
                // rewritten from bit 0 of R14, so the Thumb state follows the return address.
                ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((ctx.R14 & 1)<<5), 0xFF);
            }
            return;
        }
    }
}
