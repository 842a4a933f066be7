/*
 * Builds a table of 24-byte records from a byte table at 0x0219F842 and stores it in the structure
 * at 0x021324D0, then sets several fields and globals. It counts the nonzero bytes among the first
 * 20 table bytes and stores that count at offset 36. It passes count*24 to FUN_02026998, keeps the
 * returned pointer at offset 72, and sets bytes 16 and 17 of every record to 0xFF. It then fills
 * one record for each nonzero byte among the first 16 table bytes, using a 16-byte stack buffer
 * written by FUN_0203C8C0. Two calls to FUN_020185E8, each given the count and 6, set offset 20,
 * and fixed values go to three globals before return. Cycle costs are charged to Scheduler.Cycles
 * throughout, and after an unwind, execution can re-enter at any of the listed block labels.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Registers live in ctx, with R13 as stack pointer, R14 as return address and N, Z, C, V
        /// as separate fields. R3-R7 are restored from the stack on return, while R0 ends as 0 and
        /// R1 as 0x021A4820.
        /// </summary>
        public static void FUN_0203EE28(RecompContext ctx) {
            NoteEntry(0x0203EE28);
            // Keeps the caller's return address with its Thumb bit cleared. The exit code compares
            // the popped LR with it to tell a plain return from a jump into this method's own
            // blocks.
            uint __cspr_mode = ctx.R14 & ~1u;
            // When a resume is pending, execution re-enters at the recorded address instead of
            // starting at the top. The targets are the call return points and the loop heads.
            if (HasPendingResume) {
                if (TakePendingResume(0x0203EE32)) goto block_0x0203ee32;
                if (TakePendingResume(0x0203EE3A)) goto block_0x0203ee3a;
                if (TakePendingResume(0x0203EE4C)) goto block_0x0203ee4c;
                if (TakePendingResume(0x0203EE56)) goto block_0x0203ee56;
                if (TakePendingResume(0x0203EE68)) goto block_0x0203ee68;
                if (TakePendingResume(0x0203EE74)) goto block_0x0203ee74;
                if (TakePendingResume(0x0203EE88)) goto block_0x0203ee88;
                if (TakePendingResume(0x0203EEBA)) goto block_0x0203eeba;
                if (TakePendingResume(0x0203EED0)) goto block_0x0203eed0;
                if (TakePendingResume(0x0203EEDA)) goto block_0x0203eeda;
                if (TakePendingResume(0x0203EEE2)) goto block_0x0203eee2;
                if (TakePendingResume(0x0203EEF0)) goto block_0x0203eef0;
            }
            // Charges the fetch cost of this block's instructions (here 5) to the running cycle
            // count before the block's work.
            Scheduler.Cycles += FetchCycles(0x0203EE20, 5, true);
            NoteBlock(ctx, 0x0203EE28);
            // Once the cycle count reaches NextEvent, scheduled events run here, with this block's
            // address passed in.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203EE28);
            uint sp = ctx.R13;
            // Emulates a push of R3-R7 and LR into six words below the old stack pointer, with R3
            // lowest. The epilogue reads them back in the same order from the same base.
            uint __sae_sp = sp + unchecked((uint)(-24));
            Write32(__sae_sp + 0, ctx.R3);
            Write32(__sae_sp + 4, ctx.R4);
            Write32(__sae_sp + 8, ctx.R5);
            Write32(__sae_sp + 12, ctx.R6);
            Write32(__sae_sp + 16, ctx.R7);
            Write32(__sae_sp + 20, ctx.R14);
            // The six stores count as one sequential burst, so the saving reported by
            // SequentialSaving is taken off the total.
            Scheduler.Cycles -= SequentialSaving(__sae_sp, 6, true);
            ctx.R13 = sp + unchecked((uint)(-24));
            // Reserves 16 more bytes as a scratch buffer at R13. FUN_0203C8C0 gets this address in
            // R0, and the fill step later reads byte 2 of it.
            ctx.R13 = ctx.R13 + unchecked((uint)(-16));
            Scheduler.Cycles += ReadWordCycles(0x0203EF08);
            // R1 points at the byte table. R3 counts nonzero entries and R2 is the index, and both
            // start at zero.
            ctx.R1 = unchecked((uint)0x0219F842);
            ctx.R3 = unchecked((uint)0x00000000);
            ctx.R2 = unchecked((uint)0x00000000);
        block_0x0203ee32:
            Scheduler.Cycles += FetchCycles(0x0203EE20, 3, true);
            NoteBlock(ctx, 0x0203EE32);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203EE32);
            // The byte is loaded sign-extended, but shifting it left by 24 keeps only its low 8
            // bits, so Z is set exactly when the byte is 0. For example, 0x80 becomes 0xFFFFFF80,
            // which shifts to 0x80000000 and is still counted.
            ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R1 + (ctx.R2)));
            uint __smu_2 = (ctx.R0) << 24;
            ctx.Z = __smu_2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0203EE3A, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x0203EE20, 1, true);
                ctx.R3 = ctx.R3 + 1;
            }
        block_0x0203ee3a:
            Scheduler.Cycles += FetchCycles(0x0203EE20, 3, true);
            // Advances the index and compares it with 20. N != V is the signed less-than test, so
            // indices 0 to 19 are read.
            ctx.R2 = ctx.R2 + 1;
            uint __sr_2 = ctx.R2;
            uint __rs_2 = unchecked((uint)0x00000014);
            uint __rsr_2 = __sr_2 - __rs_2;
            ctx.N = unchecked((int)__rsr_2) < 0;
            ctx.C = (__sr_2) >= (__rs_2);
            ctx.V = unchecked(((int)__sr_2 < 0) != ((int)__rs_2 < 0)) && unchecked(((int)__sr_2 < 0) != ((int)__rsr_2 < 0));
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0203EE32, true);
                goto block_0x0203ee32;
            }
            Scheduler.Cycles += FetchCycles(0x0203EE40, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x0203EF0C);
            ctx.R4 = unchecked((uint)0x021324D0);
            ctx.R0 = (uint)(24);
            // R0 = count*24 is passed to FUN_02026998, whose result is then used as the base of
            // count records 24 bytes apart. With 5 nonzero bytes R0 is 120. The multiply sets only
            // N and Z.
            uint __smul_2 = unchecked((uint)(ctx.R3 * ctx.R0));
            ctx.R0 = __smul_2;
            ctx.N = unchecked((int)__smul_2) < 0;
            ctx.Z = (__smul_2) == 0;
            // The count is stored at offset 36 before the call. The marking loop and the later
            // FUN_020185E8 setup reread it from there.
            Write32(ctx.R4 + 36, ctx.R3);
            Scheduler.Cycles += JumpCycles(0x02026998, true);
            // LR gets the return address with bit 0 set. If an unwind is in progress and cannot
            // resume at 0x0203EE4C, the method returns at once.
            ctx.R14 = unchecked((uint)0x0203EE4D);
            PushActiveCall(0x0203EE4C);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203EE4C)) return;
        block_0x0203ee4c:
            Scheduler.Cycles += FetchCycles(0x0203EE40, 5, true);
            ctx.R2 = unchecked((uint)0x00000000);
            // The pointer returned in R0 becomes the record base at offset 72. Every later record
            // access reloads it from there.
            Write32(ctx.R4 + 72, ctx.R0);
            // R0 = 0 - 1 = 0xFFFFFFFF, so each byte store in the loop writes 0xFF. R3 = 24 is the
            // record stride, and R2 restarts at 0 as the record index.
            ctx.R0 = ctx.R2 + unchecked((uint)(-1));
            ctx.R3 = unchecked((uint)0x00000018);
            Scheduler.Cycles += JumpCycles(0x0203EE68, true);
            goto block_0x0203ee68;
        block_0x0203ee56:
            Scheduler.Cycles += FetchCycles(0x0203EE40, 5, true) + FetchCycles(0x0203EE60, 4, true);
            NoteBlock(ctx, 0x0203EE56);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203EE56);
            // Record R2 sits at base + R2*24, and its bytes 16 and 17 are set to 0xFF. With R2 = 2
            // the stores go to base+64 and base+65.
            ctx.R1 = ctx.R2;
            ctx.R5 = Word(ctx.R4 + 72);
            uint __smul_4 = unchecked((uint)(ctx.R3 * ctx.R1));
            ctx.R1 = __smul_4;
            ctx.R5 = ctx.R5 + ctx.R1;
            Write8(ctx.R5 + 16, unchecked((byte)ctx.R0));
            ctx.R5 = Word(ctx.R4 + 72);
            ctx.R2 = ctx.R2 + 1;
            ctx.R1 = ctx.R5 + ctx.R1;
            Write8(ctx.R1 + 17, unchecked((byte)ctx.R0));
        block_0x0203ee68:
            Scheduler.Cycles += FetchCycles(0x0203EE60, 3, true);
            // The bound is reread from offset 36 on every pass and compared signed, so a count of
            // zero marks nothing.
            ctx.R1 = Word(ctx.R4 + 36);
            uint __sr_4 = ctx.R2;
            uint __rs_4 = ctx.R1;
            uint __rsr_4 = __sr_4 - __rs_4;
            ctx.N = unchecked((int)__rsr_4) < 0;
            ctx.V = unchecked(((int)__sr_4 < 0) != ((int)__rs_4 < 0)) && unchecked(((int)__sr_4 < 0) != ((int)__rsr_4 < 0));
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0203EE56, true);
                goto block_0x0203ee56;
            }
            Scheduler.Cycles += FetchCycles(0x0203EE60, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x0203EF0C);
            // In the second pass, R6 holds the structure, R4 is the next record to fill and R5
            // walks table indices 0 to 15.
            ctx.R6 = unchecked((uint)0x021324D0);
            ctx.R4 = unchecked((uint)0x00000000);
            ctx.R5 = unchecked((uint)0x00000000);
        block_0x0203ee74:
            Scheduler.Cycles += FetchCycles(0x0203EE60, 5, true);
            NoteBlock(ctx, 0x0203EE74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203EE74);
            Scheduler.Cycles += ReadWordCycles(0x0203EF08);
            // R7 keeps the address of table byte R5 for use after the call. A zero byte skips both
            // the call and the record write, so R4 stays unchanged.
            ctx.R0 = unchecked((uint)0x0219F842);
            ctx.R7 = ctx.R0 + ctx.R5;
            ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R0 + ctx.R5));
            uint __smu_6 = (ctx.R0) << 24;
            ctx.Z = __smu_6 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0203EEBA, true);
                goto block_0x0203eeba;
            }
            Scheduler.Cycles += FetchCycles(0x0203EE60, 1, true) + FetchCycles(0x0203EE80, 4, true);
            ctx.R1 = ctx.R5;
            // FUN_0203C8C0 gets the scratch buffer in R0 and R5 + 0xDC in R1; for index 3, R1 is
            // 0xDF.
            ctx.R0 = ctx.R13;
            uint __sr_6 = ctx.R1;
            uint __rs_6 = unchecked((uint)0x000000dc);
            uint __rsr_6 = __sr_6 + __rs_6;
            ctx.N = unchecked((int)__rsr_6) < 0;
            ctx.Z = (__rsr_6) == 0;
            ctx.C = (__rsr_6) < (__sr_6);
            ctx.V = unchecked(((int)__sr_6 < 0) == ((int)__rs_6 < 0)) && unchecked(((int)__sr_6 < 0) != ((int)__rsr_6 < 0));
            ctx.R1 = __rsr_6;
            Scheduler.Cycles += JumpCycles(0x0203C8C0, true);
            ctx.R14 = unchecked((uint)0x0203EE89);
            PushActiveCall(0x0203EE88);
            Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203EE88)) return;
        block_0x0203ee88:
            Scheduler.Cycles += FetchCycles(0x0203EE80, 12, true) + FetchCycles(0x0203EEA0, 13, true);
            // Fills record R4: word 0 gets scratch byte 2, word 4 gets R5 + 0xDC, word 8 gets the
            // table byte sign-extended, byte 16 gets 0 and byte 17 gets the table index. R4 is
            // advanced before the stores, but R1 already holds the old index times 24.
            ctx.R1 = ctx.R4;
            ctx.R0 = (uint)(24);
            uint __smul_8 = unchecked((uint)(ctx.R0 * ctx.R1));
            ctx.R1 = __smul_8;
            ctx.R0 = ctx.R13;
            ctx.R2 = Read8(ctx.R0 + 2);
            ctx.R0 = Word(ctx.R6 + 72);
            ctx.R4 = ctx.R4 + 1;
            Write32(ctx.R0 + ctx.R1, ctx.R2);
            ctx.R2 = Word(ctx.R6 + 72);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + unchecked((uint)0x000000dc);
            ctx.R2 = ctx.R2 + ctx.R1;
            Write32(ctx.R2 + 4, ctx.R0);
            ctx.R0 = unchecked((uint)0x00000000);
            ctx.R2 = unchecked((uint)(sbyte)Read8(ctx.R7 + ctx.R0));
            ctx.R0 = Word(ctx.R6 + 72);
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(ctx.R0 + 8, ctx.R2);
            ctx.R0 = Word(ctx.R6 + 72);
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = unchecked((uint)0x00000000);
            Write8(ctx.R2 + 16, unchecked((byte)ctx.R0));
            ctx.R0 = Word(ctx.R6 + 72);
            ctx.R0 = ctx.R0 + ctx.R1;
            Write8(ctx.R0 + 17, unchecked((byte)ctx.R5));
        block_0x0203eeba:
            Scheduler.Cycles += FetchCycles(0x0203EEA0, 3, true);
            // Loops while the table index is below 16, compared signed.
            ctx.R5 = ctx.R5 + 1;
            uint __sr_8 = ctx.R5;
            uint __rs_8 = unchecked((uint)0x00000010);
            uint __rsr_8 = __sr_8 - __rs_8;
            ctx.N = unchecked((int)__rsr_8) < 0;
            ctx.V = unchecked(((int)__sr_8 < 0) != ((int)__rs_8 < 0)) && unchecked(((int)__sr_8 < 0) != ((int)__rsr_8 < 0));
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0203EE74, true);
                goto block_0x0203ee74;
            }
            Scheduler.Cycles += FetchCycles(0x0203EEC0, 8, true);
            Scheduler.Cycles += ReadWordCycles(0x0203EF0C);
            ctx.R6 = unchecked((uint)0x021324D0);
            ctx.R7 = unchecked((uint)0x00000000);
            // Offset 16 is cleared, and R7 = 0 is kept for the clamp below. R5 holds the count
            // from offset 36, and each FUN_020185E8 call gets it in R0 with 6 in R1.
            Write32(ctx.R6 + 16, ctx.R7);
            ctx.R5 = Word(ctx.R6 + 36);
            ctx.R1 = unchecked((uint)0x00000006);
            uint __sr_9 = ctx.R5;
            uint __rs_9 = unchecked((uint)0x00000000);
            uint __rsr_9 = __sr_9 + __rs_9;
            ctx.N = unchecked((int)__rsr_9) < 0;
            ctx.Z = (__rsr_9) == 0;
            ctx.C = (__rsr_9) < (__sr_9);
            ctx.V = unchecked(((int)__sr_9 < 0) == ((int)__rs_9 < 0)) && unchecked(((int)__sr_9 < 0) != ((int)__rsr_9 < 0));
            ctx.R0 = __rsr_9;
            Scheduler.Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = unchecked((uint)0x0203EED1);
            PushActiveCall(0x0203EED0);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203EED0)) return;
        block_0x0203eed0:
            Scheduler.Cycles += FetchCycles(0x0203EEC0, 3, true);
            // Offset 20 gets the first call's R0 minus 1. If that is negative, for example when R0
            // is 0, R4 and offset 20 are reset to 0.
            uint __sr_11 = ctx.R0 + unchecked((uint)(-1));
            ctx.N = unchecked((int)__sr_11) < 0;
            ctx.R4 = __sr_11;
            Write32(ctx.R6 + 20, ctx.R4);
            if (ctx.N == false) {
                Scheduler.Cycles += JumpCycles(0x0203EEDA, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x0203EEC0, 2, true);
                ctx.R4 = ctx.R7;
                Write32(ctx.R6 + 20, ctx.R7);
            }
        block_0x0203eeda:
            Scheduler.Cycles += FetchCycles(0x0203EEC0, 3, true) + FetchCycles(0x0203EEE0, 1, true);
            // The count and 6 are set up again for the second call, and the flag updates copy
            // those of the ARM instructions.
            ctx.R1 = ctx.R5;
            uint __sr_12 = ctx.R1;
            uint __rs_12 = unchecked((uint)0x00000000);
            uint __rsr_12 = __sr_12 + __rs_12;
            ctx.C = (__rsr_12) < (__sr_12);
            ctx.V = unchecked(((int)__sr_12 < 0) == ((int)__rs_12 < 0)) && unchecked(((int)__sr_12 < 0) != ((int)__rsr_12 < 0));
            ctx.R0 = __rsr_12;
            ctx.R1 = unchecked((uint)0x00000006);
            ctx.N = unchecked((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = unchecked((uint)0x0203EEE3);
            PushActiveCall(0x0203EEE2);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203EEE2)) return;
        block_0x0203eee2:
            Scheduler.Cycles += FetchCycles(0x0203EEE0, 2, true);
            // Offset 20 is incremented only when the second call leaves R1 nonzero and the count
            // is above 6 (signed). Otherwise it keeps the value set above.
            uint __sr_15 = ctx.R1;
            uint __rs_15 = unchecked((uint)0x00000000);
            uint __rsr_15 = __sr_15 - __rs_15;
            ctx.Z = __rsr_15 == 0;
            ctx.C = (__sr_15) >= (__rs_15);
            ctx.V = unchecked(((int)__sr_15 < 0) != ((int)__rs_15 < 0)) && unchecked(((int)__sr_15 < 0) != ((int)__rsr_15 < 0));
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0203EEF0, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x0203EEE0, 2, true);
                uint __sr_16 = ctx.R5;
                uint __rs_16 = unchecked((uint)0x00000006);
                uint __rsr_16 = __sr_16 - __rs_16;
                ctx.N = unchecked((int)__rsr_16) < 0;
                ctx.Z = __rsr_16 == 0;
                ctx.C = (__sr_16) >= (__rs_16);
                ctx.V = unchecked(((int)__sr_16 < 0) != ((int)__rs_16 < 0)) && unchecked(((int)__sr_16 < 0) != ((int)__rsr_16 < 0));
                if (ctx.Z || (ctx.N != ctx.V)) {
                    Scheduler.Cycles += JumpCycles(0x0203EEF0, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x0203EEE0, 3, true);
                    Scheduler.Cycles += ReadWordCycles(0x0203EF0C);
                    ctx.R0 = unchecked((uint)0x021324D0);
                    uint __sr_17 = ctx.R4;
                    uint __rs_17 = unchecked((uint)0x00000001);
                    uint __rsr_17 = __sr_17 + __rs_17;
                    ctx.C = (__rsr_17) < (__sr_17);
                    ctx.V = unchecked(((int)__sr_17 < 0) == ((int)__rs_17 < 0)) && unchecked(((int)__sr_17 < 0) != ((int)__rsr_17 < 0));
                    ctx.R4 = __rsr_17;
                    Write32(ctx.R0 + 20, ctx.R4);
                }
            }
        block_0x0203eef0:
            Scheduler.Cycles += 1 + FetchCycles(0x0203EEE0, 8, true) + FetchCycles(0x0203EF00, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x0203EF10);
            // Stores 0x59, 16 and 0 to three global words. R0 and R1 keep the last of these values
            // on return.
            ctx.R0 = unchecked((uint)0x021A4868);
            ctx.R1 = unchecked((uint)0x00000059);
            Write32(ctx.R0 + 0, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x0203EF14);
            ctx.R0 = unchecked((uint)0x021A4838);
            ctx.R1 = unchecked((uint)0x00000010);
            Write32(ctx.R0 + 0, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x0203EF18);
            ctx.R1 = unchecked((uint)0x021A4820);
            ctx.R0 = unchecked((uint)0x00000000);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Write32(ctx.R1 + 0, ctx.R0);
            // Drops the 16-byte buffer, then pops R3-R7 and the return address and moves R13 past
            // the six-word save area, charging the burst read minus its sequential saving.
            ctx.R13 = ctx.R13 + unchecked((uint)0x00000010);
            uint sp_ret = ctx.R13;
            uint addr1 = sp_ret;
            ctx.R3 = Read32(addr1 + 0);
            ctx.R4 = Read32(addr1 + 4);
            ctx.R5 = Read32(addr1 + 8);
            ctx.R6 = Read32(addr1 + 12);
            ctx.R7 = Read32(addr1 + 16);
            uint LR = Read32(addr1 + 20);
            Scheduler.Cycles -= SequentialSaving(addr1, 6, false);
            ctx.R13 = sp_ret + unchecked((uint)0x00000018);
            // The branch cost is told whether bit 0 of LR is set.
            Scheduler.Cycles += JumpCycles(LR, (LR) << 31 != 0);
            // A return to the caller's address leaves through restore_cpsr, which sets the CPSR T
            // bit (bit 5) from bit 0 of LR: an odd LR sets it and an even one clears it.
            if ((LR & ~1u) == __cspr_mode) goto restore_cpsr;
            // A popped LR that names one of this method's own block starts continues at that
            // block.
            switch (LR & ~1u) {
                case 0x0203EE32: goto block_0x0203ee32;
                case 0x0203EE3A: goto block_0x0203ee3a;
                case 0x0203EE56: goto block_0x0203ee56;
                case 0x0203EE68: goto block_0x0203ee68;
                case 0x0203EE74: goto block_0x0203ee74;
                case 0x0203EEBA: goto block_0x0203eeba;
                case 0x0203EEDA: goto block_0x0203eeda;
                case 0x0203EEF0: goto block_0x0203eef0;
            }
            // Any other address from 0x0203EE2A to 0x0203EF1B throws JumpError. The unsigned
            // subtraction wraps addresses below the start to large values, so they fail the test.
            if (unchecked((LR & ~1u) - 0x0203EE2Au) < 0xF2u) throw JumpError("FUN_0203EE28", 0x0203EF04, LR);
            // Addresses outside that range go through IndirectJump, then TailJump with the current
            // R14 and the caller's address.
            uint LR_ = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, LR);
            LibRecomp.ARM9.Recomp.TailJump(ctx, LR_, __cspr_mode);
        restore_cpsr:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((LR & 1u) << 5), 0xFF);
        }
    }
}
