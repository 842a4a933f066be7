/*
 * Saves R3 and the link register, then spins until bit 27 of the word at 67110400 reads clear. It
 * sets bit 15 of that word and bits 13 and 12 of the halfword at 67108960, then calls
 * FUN_02001A98. It finishes by writing 2031744 and two zero words at 67110052, then returns. The
 * poll loop and the call return are resume targets, and the epilogue's return check works as in
 * FUN_02001910.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /*
         * FUN_020019c8
         *
         * Target	ARM9 LE 0x020019c8–0x02001a14
         * Size	76 B
         */
        public static void FUN_020019C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20019c8);
            // Caller's return address with the Thumb bit cleared.
            uint return_isa = ctx.R14 & 0xfffffffe;
            #pragma warning disable CS0162
            // A pending resume at the loop head or just after the call skips the push below and
            // runs with the stack as it stands in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20019d0)) {
                    goto __resume_0x20019d0;
                }
                if (Recomp.TakePendingResume(0x20019f6)) {
                    goto __resume_0x20019f6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20019c0, 4, true);
            Recomp.NoteBlock(ctx, 0x20019c8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20019c8);
            }
            // Pushes R3 and R14 into the 8 bytes below SP; because the epilogue restores R3 from
            // there, a change to R3 made by the callee does not reach the caller.
            uint param_4 = ctx.R13;
            uint addr_1 = param_4 - 8;
            Memory.Write32(addr_1, ctx.R3);
            Memory.Write32(addr_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, true);
            ctx.R13 = param_4 - 8;
            // R0 = 2;
            ctx.R0 = 2;
            // R0 = 2 << 26 = 0x08000000 is the bit-27 mask the poll tests against the word at R2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001a04);
            // R2 = 67110400;
            ctx.R2 = 67110400;
            // R0 = R0_und << 26;
            ctx.R0 = ctx.R0 << 26;
        // Each pass charges cycles, runs due events, rereads the word at R2 and repeats while bit
        // 27 is set. Only Z is updated, and the loop itself never writes R0 or R2.
        __resume_0x20019d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20019c0, 3, true);
            Recomp.NoteBlock(ctx, 0x20019d0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20019d0);
            }
            // R1 = mem_read32(R2_und);
            ctx.R1 = Loads.Word(ctx.R2);
            // CPSR =
            //     (CPSR_und & 0xbfffffff) |
            //     (FLAG_Z(R1_und & R0_und) << 30);
            uint temp_10 = ctx.R1 & ctx.R0;
            ctx.Z = temp_10 == 0;
            // if ne jump 0x20019d0
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20019d0, true);
                goto __resume_0x20019d0;
            }
            // 2 << 14 = 0x8000, so this read-modify-write sets bit 15 of the word at R2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20019c0, 5, true) + CPUTiming.FetchCycles(0x20019e0, 11, true);
            // R0 = 2;
            ctx.R0 = 2;
            // R1 = mem_read32(R2_und);
            ctx.R1 = Loads.Word(ctx.R2);
            // R0 = R0_und << 14;
            ctx.R0 = ctx.R0 << 14;
            // R0 = R0_und | R1_und;
            ctx.R0 = ctx.R0 | ctx.R1;
            // mem_write32(R2_und,R0_und);
            Memory.Write32(ctx.R2, ctx.R0);
            // As in FUN_02001910, 67108960 >> 13 = 0x2000 and 67108960 >> 14 = 0x1000, so bit 13
            // and then bit 12 of the halfword at R2 are set.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001a08);
            // R2 = 67108960;
            ctx.R2 = 67108960;
            // R1 = mem_halfword(R2_und);
            ctx.R1 = Loads.Halfword(ctx.R2);
            // R0 = R2_und >> 13;
            ctx.R0 = ctx.R2 >> 13;
            // R0 = R0_und | R1_und;
            ctx.R0 = ctx.R0 | ctx.R1;
            // mem_write16(R2_und,R0_und);
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            // R1 = mem_halfword(R2_und);
            ctx.R1 = Loads.Halfword(ctx.R2);
            // CPSR =
            //     (CPSR_und & 0xdfffffff) |
            //     (FLAG_C((R2_und) & (8192 as u32)) << 29);
            // R0 = R2_und >> 14;
            ctx.R0 = ctx.R2 >> 14;
            // C takes bit 13 of the address 67108960, which is clear, so C is false.
            ctx.C = (ctx.R2 & 8192) != 0;
            // R0 = R0_und | R1_und;
            ctx.R0 = ctx.R0 | ctx.R1;
            // CPSR =
            //     (CPSR_und & 0x3fffffff) |
            //     (
            //         (FLAG_Z(R0) << 30) |
            //         (FLAG_N(R0) << 31)
            //     );
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // mem_write16(R2_und,R0_und);
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            // The link value 0x20019f7 is the return address with bit 0 set, and the resume point
            // is 0x20019f6.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001a98, true);
            ctx.R14 = 0x20019f7;
            Recomp.PushActiveCall(0x20019f6);
            Funcs.FUN_02001A98(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not claim this call site, the
            // routine returns without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20019f6)) {
                return;
            }
        __resume_0x20019f6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20019e0, 5, true) + CPUTiming.FetchCycles(0x2001a00, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001a0c);
            // R0 = 2031744;
            ctx.R0 = 2031744;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001a10);
            // R1 = 67110052;
            ctx.R1 = 67110052;
            // mem_write32(R1_und,R0_und);
            Memory.Write32(ctx.R1, ctx.R0);
            // CPSR =
            //     (CPSR_und & 0x3fffffff) |
            //     (
            //         (FLAG_Z(0) << 30) |
            //         (FLAG_N(0) << 31)
            //     );
            uint temp_32 = 0;
            // Z is set and N cleared from the zero placed in R0, which is then stored to the two
            // words after 67110052.
            ctx.N = (int)temp_32 < 0;
            ctx.Z = temp_32 == 0;
            // R0 = 0;
            ctx.R0 = temp_32;
            // mem_write32(R1_und,R0_und + 4);
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            // mem_write32(R1_und,R0_und + 8);
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            uint param_5 = ctx.R13;
            uint addr_2 = param_5;
            ctx.R3 = Memory.Read32(addr_2);
            uint temp_41 = Memory.Read32(addr_2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, false);
            ctx.R13 = param_5 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_41, (temp_41 & 1) != 0);
            // A popped address equal to the entry R14 returns, and the loop head 0x20019d0 is
            // re-entered directly. Any address in 0x20019ca..0x2001a13 (0x20019ca + 74 =
            // 0x2001a14) throws JumpError, and other addresses go through IndirectJump and
            // TailJump.
            if ((temp_41 & 0xfffffffe) != return_isa) {
                if ((temp_41 & 0xfffffffe) == 0x20019d0) goto __resume_0x20019d0; else if ((temp_41 & 0xfffffffe) - 0x20019ca < 74) {
                    throw Recomp.JumpError("FUN_020019C8", 0x2001a02, temp_41);
                }
                uint temp_43 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_41);
                Recomp.TailJump(ctx, temp_43, return_isa);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((temp_41 & 1) << 5), 0xff);
            #pragma warning restore CS0162
        }
    }
}
