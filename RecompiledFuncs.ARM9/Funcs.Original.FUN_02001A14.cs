/*
 * Saves R4 and the link register, calls FUN_02001C8C with R0 = 67109888, then spins until bit 27
 * of the word at 67110400 reads clear and returns. FUN_02001910 calls it as its first step. The
 * poll and the epilogue sit inside one while(true) loop: continue re-enters the poll, and break
 * leaves for the T-bit update.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /*
         * FUN_02001a14
         *
         * Target	ARM9 LE 0x02001a14–0x02001a34
         * Size	32 B
         */
        public static void FUN_02001A14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2001a14);
            // Caller's return address with the Thumb bit cleared.
            uint return_isa = ctx.R14 & 0xfffffffe;
            #pragma warning disable CS0162
            // A pending resume enters just after the call or at the poll, skipping the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2001a1e)) {
                    goto __resume_0x2001a1e;
                }
                if (Recomp.TakePendingResume(0x2001a22)) {
                    goto __resume_0x2001a22;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001a00, 5, true);
            Recomp.NoteBlock(ctx, 0x2001a14);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001a14);
            }
            // Pushes R4 and R14 into the 8 bytes below SP, and SP drops by 8.
            uint param_4 = ctx.R13;
            uint addr_1 = param_4 - 8;
            Memory.Write32(addr_1, ctx.R4);
            Memory.Write32(addr_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, true);
            ctx.R13 = param_4 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001a2c);
            // R4 = 67109888;
            ctx.R4 = 67109888;
            // CPSR =
            //     (CPSR_und & 0xefffffff) |
            //     (FLAG_V_ADD(R4_und, 0, R4_und + 0) << 28);
            uint param_1 = ctx.R4;
            // Adding zero to 67109888 gives N false (bit 31 is clear), Z false, C false (no carry)
            // and V false; R0 receives R4 unchanged as the argument.
            uint param_2 = 0;
            uint temp_27 = param_1 + param_2;
            ctx.N = (int)temp_27 < 0;
            ctx.Z = temp_27 == 0;
            ctx.C = temp_27 < param_1;
            ctx.V = ((int)((uint)param_1 ^ (uint)temp_27) < 0) && ((int)((uint)param_2 ^ (uint)temp_27) < 0);
            // R0 = R4_und + 0;
            ctx.R0 = temp_27;
            // This call passes false as the second argument of JumpCycles; the link value
            // 0x2001a1f still has bit 0 set.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001c8c, false);
            ctx.R14 = 0x2001a1f;
            Recomp.PushActiveCall(0x2001a1e);
            Funcs.FUN_02001C8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2001a1e)) {
                return;
            }
        __resume_0x2001a1e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001a00, 1, true) + CPUTiming.FetchCycles(0x2001a20, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001a30);
            // R2 = 67110400;
            ctx.R2 = 67110400;
            // CPSR =
            //     (CPSR_und & 0xdfffffff) |
            //     (FLAG_C(
            //         (R4_und) & (32768 as u32)
            //     ) << 29);
            uint param_4_1 = ctx.R4;
            // R0 = 67109888 << 17: bit 10 of R4 lands on bit 27 and bit 26 is shifted out, giving
            // the mask 0x08000000. C takes bit 15 of R4, the last bit shifted out, which is clear.
            uint temp_5 = param_4_1 << 17;
            ctx.C = (param_4_1 & 32768) != 0;
            // R0 = R4_und << 17;
            ctx.R0 = temp_5;
        __resume_0x2001a22:
            uint temp_40;
            // Each pass charges cycles, runs due events, reads the word at R2 and continues while
            // bit 27 is set, with N and Z following the test. temp_40 is declared outside the loop
            // so the CPSR update after it can read the popped address.
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2001a20, 3, true);
                Recomp.NoteBlock(ctx, 0x2001a22);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2001a22);
                }
                // R1 = mem_read32(R2_und);
                ctx.R1 = Loads.Word(ctx.R2);
                // CPSR =
                //     (CPSR_und & 0x3fffffff) |
                //     (
                //         (FLAG_Z(R1_und & R0_und) << 30) |
                //         (FLAG_N(R1_und & R0_und) << 31)
                //     );
                uint temp_35 = ctx.R1 & ctx.R0;
                ctx.N = (int)temp_35 < 0;
                ctx.Z = temp_35 == 0;
                // if ne jump 0x2001a22
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2001a22, true);
                    continue;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2001a20, 1, true);
                // The epilogue pops R4 and the link value into temp_40, raising SP by 8.
                uint param_5 = ctx.R13;
                uint addr_2 = param_5;
                ctx.R4 = Memory.Read32(addr_2);
                temp_40 = Memory.Read32(addr_2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, false);
                ctx.R13 = param_5 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_40, (temp_40 & 1) != 0);
                // A popped address equal to the entry R14 leaves through break, and 0x2001a22
                // continues the poll. Any address in 0x2001a16..0x2001a33 throws JumpError; other
                // addresses go through IndirectJump and TailJump, then break.
                if ((temp_40 & 0xfffffffe) != return_isa) {
                    if ((temp_40 & 0xfffffffe) == 0x2001a22) continue; else if ((temp_40 & 0xfffffffe) - 0x2001a16 < 30) {
                        throw Recomp.JumpError("FUN_02001A14", 0x2001a28, temp_40);
                    }
                    uint temp_42 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_40);
                    Recomp.TailJump(ctx, temp_42, return_isa);
                }
                break;
            }
            // The T bit follows bit 0 of the return address, as in the routines above.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((temp_40 & 1) << 5), 0xff);
            #pragma warning restore CS0162
        }
    }
}
