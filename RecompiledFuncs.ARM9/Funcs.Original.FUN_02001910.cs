/*
 * Saves R4–R6 and the link register, calls FUN_02001A14, and zeroes a word at a fixed address. It
 * then spins until bit 27 of a second word reads clear, and rewrites halfwords and words at
 * further fixed addresses around two more calls. Finally it restores the registers and returns to
 * the popped address. Cycles are charged to Scheduler.Cycles throughout, and due events run at
 * each block start. Each call has a resume label just after it, and so does the poll loop, so a
 * pending resume can re-enter mid-routine.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /*
         * FUN_02001910
         *
         * Target	ARM9 LE 0x02001910–0x020019c8
         * Size	184 B
         */
        public static void FUN_02001910(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2001910);
            // Caller's return address with the Thumb bit cleared.
            uint return_isa = ctx.R14 & 0xfffffffe;
            #pragma warning disable CS0162
            // With a resume pending, TakePendingResume is tried on each label in address order and
            // the first one it accepts is jumped to, skipping the register push; the rest then
            // runs on the registers and stack already in ctx. If none is accepted, the routine
            // starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2001916)) {
                    goto __resume_0x2001916;
                }
                if (Recomp.TakePendingResume(0x2001922)) {
                    goto __resume_0x2001922;
                }
                if (Recomp.TakePendingResume(0x200197e)) {
                    goto __resume_0x200197e;
                }
                if (Recomp.TakePendingResume(0x200199a)) {
                    goto __resume_0x200199a;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001900, 3, true);
            Recomp.NoteBlock(ctx, 0x2001910);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001910);
            }
            // Pushes R4, R5, R6 and R14 into the 16 bytes below SP, lowest register at the lowest
            // address, and the epilogue reads them back in that order. Example: SP 0x1000 stores
            // at 0xFF0, 0xFF4, 0xFF8 and 0xFFC, and SP becomes 0xFF0.
            uint param_4 = ctx.R13;
            uint addr_1 = param_4 - 16;
            Memory.Write32(addr_1, ctx.R4);
            Memory.Write32(addr_1 + 4, ctx.R5);
            Memory.Write32(addr_1 + 8, ctx.R6);
            Memory.Write32(addr_1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 4, true);
            ctx.R13 = param_4 - 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001a14, true);
            // The link register is the return address with bit 0 set; FUN_02001A14 clears that bit
            // and compares its popped return address against 0x2001916 to decide on a plain
            // return.
            ctx.R14 = 0x2001917;
            Recomp.PushActiveCall(0x2001916);
            Funcs.FUN_02001A14(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not claim this call site, the
            // routine returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2001916)) {
                return;
            }
        __resume_0x2001916:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001900, 5, true) + CPUTiming.FetchCycles(0x2001920, 1, true);
            // Constant loads are charged as word reads at addresses past the exit at 0x20019a4. R1
            // = 2 << 26 = 0x08000000 is the bit-27 mask, and R0 moves 252 bytes past the word just
            // zeroed.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019a8);
            // R0 = 67110148;
            ctx.R0 = 67110148;
            // R1 = 0;
            ctx.R1 = 0;
            // mem_write32(R0_und,R1_und);
            Memory.Write32(ctx.R0, ctx.R1);
            // R1 = 2;
            ctx.R1 = 2;
            // R0 = R0_und + 252;
            ctx.R0 = ctx.R0 + 252;
            // R1 = R1_und << 26;
            ctx.R1 = ctx.R1 << 26;
        // Poll loop and resume target: each pass charges cycles, runs due events, rereads the word
        // at R0 and tests bit 27. The loop itself never writes R0 or R1, so it ends only once that
        // word reads with bit 27 clear; only Z is updated.
        __resume_0x2001922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001920, 3, true);
            Recomp.NoteBlock(ctx, 0x2001922);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001922);
            }
            // R2 = mem_read32(R0_und);
            ctx.R2 = Loads.Word(ctx.R0);
            // CPSR =
            //     (CPSR_und & 0xbfffffff) |
            //     (FLAG_Z(R2_und & R1_und) << 30);
            uint temp_10 = ctx.R2 & ctx.R1;
            ctx.Z = temp_10 == 0;
            // if ne jump 0x2001922
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2001922, true);
                goto __resume_0x2001922;
            }
            // R5 = 0 is stored as a halfword at R4 and as words at R0 and at R4 - 80; R4 then
            // stays on this halfword for the read-modify-writes below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001920, 12, true) + CPUTiming.FetchCycles(0x2001940, 16, true) + CPUTiming.FetchCycles(0x2001960, 15, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019ac);
            // R4 = 67108960;
            ctx.R4 = 67108960;
            // R5 = 0;
            ctx.R5 = 0;
            // mem_write16(R4_und,R5_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R5);
            // R1 = R4_und;
            ctx.R1 = ctx.R4;
            // mem_write32(R0_und,R5_und);
            Memory.Write32(ctx.R0, ctx.R5);
            // R1 = R1_und - 80;
            ctx.R1 = ctx.R1 - 80;
            // mem_write32(R1_und,R5_und);
            Memory.Write32(ctx.R1, ctx.R5);
            // R2 = mem_halfword(R4_und);
            ctx.R2 = Loads.Halfword(ctx.R4);
            // R1 = R4_und >> 13;
            ctx.R1 = ctx.R4 >> 13;
            // Shifting the address yields bit masks: 67108960 >> 13 = 0x2000 sets bit 13 of the
            // halfword, then >> 14 = 0x1000 sets bit 12. R6 = 0x3FFFFFFF is kept for a mask and a
            // later shift.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019b0);
            // R6 = 1073741823;
            ctx.R6 = 1073741823;
            // R1 = R1_und | R2_und;
            ctx.R1 = ctx.R1 | ctx.R2;
            // mem_write16(R4_und,R1_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            // R2 = mem_halfword(R4_und);
            ctx.R2 = Loads.Halfword(ctx.R4);
            // R1 = R4_und >> 14;
            ctx.R1 = ctx.R4 >> 14;
            // R1 = R1_und | R2_und;
            ctx.R1 = ctx.R1 | ctx.R2;
            // mem_write16(R4_und,R1_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            // R2 = mem_halfword(R4_und);
            ctx.R2 = Loads.Halfword(ctx.R4);
            // 4294955005 is 0xFFFFCFFD, so the AND clears bits 1, 12 and 13; plus 2 it becomes
            // 0xFFFFCFFF, which clears bits 12 and 13 only, after which the OR sets bit 4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019b4);
            // R1 = 4294955005;
            ctx.R1 = 4294955005;
            // R2 = R2_und & R1_und;
            ctx.R2 = ctx.R2 & ctx.R1;
            // mem_write16(R4_und,R2_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            // R2 = mem_halfword(R4_und);
            ctx.R2 = Loads.Halfword(ctx.R4);
            // R1 = R1_und + 2;
            ctx.R1 = ctx.R1 + 2;
            // R2 = R2_und & R1_und;
            ctx.R2 = ctx.R2 & ctx.R1;
            // R1 = 16;
            ctx.R1 = 16;
            // R2 = R2_und | R1_und;
            ctx.R2 = ctx.R2 | ctx.R1;
            // mem_write16(R4_und,R2_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            // R3 = mem_halfword(R4_und);
            ctx.R3 = Loads.Halfword(ctx.R4);
            // 53243 is 0xCFFB, which clears bits 2, 12 and 13 of the halfword read into R3. R1 =
            // 0xFFFFCFFF << 11 = 0xFE7FF800 is ORed into the word at R0, setting bits 11–22 and
            // 25–31.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019b8);
            // R2 = 53243;
            ctx.R2 = 53243;
            // R1 = R1_und << 11;
            ctx.R1 = ctx.R1 << 11;
            // R2 = R2_und & R3_und;
            ctx.R2 = ctx.R2 & ctx.R3;
            // mem_write16(R4_und,R2_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            // R2 = mem_read32(R0_und);
            ctx.R2 = Loads.Word(ctx.R0);
            // R1 = R1_und | R2_und;
            ctx.R1 = ctx.R1 | ctx.R2;
            // mem_write32(R0_und,R1_und);
            Memory.Write32(ctx.R0, ctx.R1);
            // R1 = mem_read32(R0_und);
            ctx.R1 = Loads.Word(ctx.R0);
            // CPSR =
            //     (CPSR_und & 0xefffffff) |
            //     (FLAG_V_ADD(R1_und, 0, R1_und + 0) << 28);
            uint param_1 = ctx.R1;
            uint param_2 = 0;
            // Adding zero cannot overflow, so V comes out false and R2 gets the word unchanged.
            uint temp_27 = param_1 + param_2;
            ctx.V = ((int)((uint)param_1 ^ (uint)temp_27) < 0) && ((int)((uint)param_2 ^ (uint)temp_27) < 0);
            // R2 = R1_und + 0;
            ctx.R2 = temp_27;
            // R1 = 2;
            ctx.R1 = 2;
            // R2 = R2_und & R6_und;
            ctx.R2 = ctx.R2 & ctx.R6;
            // CPSR =
            //     (CPSR_und & 0xdfffffff) |
            //     (FLAG_C((R1_und) & (4 as u32)) << 29);
            uint temp_30 = ctx.R1 << 30;
            // C takes bit 2 of R1, the last bit an LSL by 30 shifts out, so with R1 = 2 it is
            // false; R1 becomes 0x80000000.
            ctx.C = (ctx.R1 & 4) != 0;
            // R1 = R1_und << 30;
            ctx.R1 = temp_30;
            // CPSR =
            //     (CPSR_und & 0x3fffffff) |
            //     (
            //         (FLAG_Z(R1_und | R2_und) << 30) |
            //         (FLAG_N(R1_und | R2_und) << 31)
            //     );
            uint temp_31 = ctx.R1 | ctx.R2;
            // The result is the word with bit 30 cleared and bit 31 set, so N is set and Z clear
            // before the store. Example: 0x40000001 becomes 0x80000001.
            ctx.N = (int)temp_31 < 0;
            ctx.Z = temp_31 == 0;
            // R1 = R1_und | R2_und;
            ctx.R1 = temp_31;
            // mem_write32(R0_und,R1_und);
            Memory.Write32(ctx.R0, ctx.R1);
            // Same call pattern as the first call, this time to FUN_02001A34, resuming at
            // 0x200197e.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001a34, true);
            ctx.R14 = 0x200197f;
            Recomp.PushActiveCall(0x200197e);
            Funcs.FUN_02001A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200197e)) {
                return;
            }
        __resume_0x200197e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001960, 1, true) + CPUTiming.FetchCycles(0x2001980, 13, true);
            // R0 = 0x3FFFFFFF >> 15 = 0x7FFF; at 67109712 the stores put R5 at offsets 0, 6, 8 and
            // 12 and R0 at offset 4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019bc);
            // R1 = 67109712;
            ctx.R1 = 67109712;
            // R0 = R6_und >> 15;
            ctx.R0 = ctx.R6 >> 15;
            // mem_write32(R1_und,R5_und);
            Memory.Write32(ctx.R1, ctx.R5);
            // mem_write16(R1_und,R0_und + 4);
            Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
            // mem_write16(R1_und,R5_und + 6);
            Memory.Write16(ctx.R1 + 6, (ushort)ctx.R5);
            // mem_write32(R1_und,R5_und + 8);
            Memory.Write32(ctx.R1 + 8, ctx.R5);
            // CPSR =
            //     (CPSR_und & 0xefffffff) |
            //     (FLAG_V_BORROW(R4_und - 88, R4_und, 88) << 28);
            uint param_3 = ctx.R4;
            // Full subtraction flags for R4 - 88: C means no borrow (R4 >= 88), and V means the
            // subtraction overflowed as a signed value.
            uint param_5 = 88;
            uint temp_40 = param_3 - param_5;
            ctx.V = ((int)((uint)param_3 ^ (uint)param_5) < 0) && ((int)((uint)param_3 ^ (uint)temp_40) < 0);
            // CPSR =
            //     (CPSR_und & 0xdfffffff) |
            //     (
            //         FLAG_C(
            //             R4_und >= 88
            //         ) << 29
            //     );
            ctx.C = param_3 >= param_5;
            // R4 = R4_und - 88;
            ctx.R4 = temp_40;
            // mem_write16(R1_und,R5_und + 12);
            Memory.Write16(ctx.R1 + 12, (ushort)ctx.R5);
            // R1 = mem_halfword(R4_und);
            ctx.R1 = Loads.Halfword(ctx.R4);
            // R0 = 3;
            ctx.R0 = 3;
            // R1 = R1_und & ~ R0_und;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // CPSR =
            //     (CPSR_und & 0x3fffffff) |
            //     (
            //         (FLAG_Z(R1) << 30) |
            //         (FLAG_N(R1) << 31)
            //     );
            ctx.N = (int)ctx.R1 < 0;
            // The halfword at the new R4 has bits 0 and 1 cleared by the AND with ~3, and N and Z
            // follow the result.
            ctx.Z = ctx.R1 == 0;
            // mem_write16(R4_und,R1_und);
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001bac, true);
            ctx.R14 = 0x200199b;
            Recomp.PushActiveCall(0x200199a);
            Funcs.FUN_02001BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200199a)) {
                return;
            }
        // After FUN_02001BAC, 2031744 goes to the word at 67110052 and R5 to the two words after
        // it; FUN_020019C8 ends by writing these same three addresses.
        __resume_0x200199a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2001980, 3, true) + CPUTiming.FetchCycles(0x20019a0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019c0);
            // R1 = 2031744;
            ctx.R1 = 2031744;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20019c4);
            // R0 = 67110052;
            ctx.R0 = 67110052;
            // mem_write32(R0_und,R1_und);
            Memory.Write32(ctx.R0, ctx.R1);
            // mem_write32(R0_und,R5_und + 4);
            Memory.Write32(ctx.R0 + 4, ctx.R5);
            // mem_write32(R0_und,R5_und + 8);
            Memory.Write32(ctx.R0 + 8, ctx.R5);
            // The epilogue pops R4–R6, puts the saved link value in temp_54 and raises SP by 16.
            uint param_6 = ctx.R13;
            uint addr_2 = param_6;
            ctx.R4 = Memory.Read32(addr_2);
            ctx.R5 = Memory.Read32(addr_2 + 4);
            ctx.R6 = Memory.Read32(addr_2 + 8);
            uint temp_54 = Memory.Read32(addr_2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 4, false);
            ctx.R13 = param_6 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_54, (temp_54 & 1) != 0);
            // A popped address equal to the entry R14 (bit 0 ignored) is a plain return.
            // Otherwise, the poll-loop head is jumped to directly and any other address in
            // 0x2001912..0x20019C7 throws JumpError. Everything else goes through IndirectJump,
            // then TailJump with the R14 held before that jump.
            if ((temp_54 & 0xfffffffe) != return_isa) {
                // The unsigned subtraction covers both bounds, because addresses below 0x2001912
                // wrap to high values and fail the < 182 test. Example: 0x2001950 - 0x2001912 =
                // 0x3E, so that address throws.
                if ((temp_54 & 0xfffffffe) == 0x2001922) goto __resume_0x2001922; else if ((temp_54 & 0xfffffffe) - 0x2001912 < 182) {
                    throw Recomp.JumpError("FUN_02001910", 0x20019a4, temp_54);
                }
                uint temp_56 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_54);
                Recomp.TailJump(ctx, temp_56, return_isa);
            }
            // On return the T bit (CPSR bit 5, 0x20) follows bit 0 of the return address, so the
            // caller resumes in the state its return address names.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((temp_54 & 1) << 5), 0xff);
            #pragma warning restore CS0162
        }
    }
}
