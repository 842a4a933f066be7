/*
 * Emulates one ARM9 guest routine that takes record indices in R0 and R1 and reads the R1 record
 * from a table at 35282664 whose records are 176 bytes apart. A byte in that record selects one of
 * two searches through a small jump table: a scan of six 6-byte slots, or three rounds over nine
 * 20-byte entries. The routine returns the qualifying index in R0, or ~1 when nothing qualifies or
 * the selector is above 4. Guest registers live in the RecompContext and guest memory is reached
 * through NTRModern.ARM9.Memory and LibRecomp loads. Each block charges its timing to
 * NTRModern.ARM9.Scheduler.Cycles and polls HandleEvents at the entry and at loop heads. Control
 * flow is built from labels and goto; a pending resume can enter at any label, and each exit
 * checks the popped return address before returning.
 */
using static LibRecomp.ARM9.Recomp;

// ReSharper disable once InconsistentNaming
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    /// <summary>
    /// Original functions from the game, recompiled as-is.
    /// </summary>
    public static partial class Original {
        /// <summary>
        /// Reads R0, R1, R13 and R14 and returns its result in R0. R4 to R7 and SP come back as
        /// they were on entry, but R3 is reloaded from its stack slot, which the second search
        /// overwrites.
        /// </summary>
        public static void FUN_0208B36C(LibRecomp.RecompContext ctx) {
            NoteEntry(34124652u);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped LR against it to decide between a plain return and a dispatched jump.
            uint ghidra_lr = ctx.R14 & ~1u;
            // When a pending resume matches one of these label addresses, execution continues at
            // that label and skips the prologue. It relies on the stack frame and the loop
            // registers already being in the state that label expects.
            if (HasPendingResume) {
                if (TakePendingResume(34124690u)) goto jt_case_decode_single_wide_reg;
                if (TakePendingResume(34124710u)) goto jt_case_get_task;
                if (TakePendingResume(34124752u)) goto jt_case_restart;
                if (TakePendingResume(34124756u)) goto jt_case_46;
                if (TakePendingResume(34124758u)) goto jt_case_49;
                if (TakePendingResume(34124764u)) goto jt_case_decode_load_and_sign_extend;
                if (TakePendingResume(34124804u)) goto jt_case_53;
                if (TakePendingResume(34124810u)) goto jt_case_57;
                if (TakePendingResume(34124828u)) goto jt_case_39;
                if (TakePendingResume(34124830u)) goto jt_case_62;
                if (TakePendingResume(34124836u)) goto jt_case_72;
                if (TakePendingResume(34124840u)) goto jt_default_case;
                if (TakePendingResume(34124844u)) goto jt_case_mark_invalid;
            }
            // Charges the prologue fetch, then lets due scheduler events run before any guest
            // state is touched.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124640u, 8, true);
            NoteBlock(ctx, 34124652u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                HandleEvents(ctx, 34124652u);
            }
            // Pushes R3 to R7 and LR as six words below SP, with R3 at the lowest address. Every
            // exit pops them from the same layout, so the offsets here and in the three epilogues
            // must stay in step.
            uint temp_sp = ctx.R13;
            uint ptr_save_off = temp_sp - 24u;
            NTRModern.ARM9.Memory.Write32(ptr_save_off, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ptr_save_off + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ptr_save_off + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ptr_save_off + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ptr_save_off + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ptr_save_off + 20u, ctx.R14);
            // Removes the saving for sequential stores, so the six stores are not charged at full
            // non-sequential cost.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr_save_off, 6, true);
            ctx.R13 = temp_sp - 24u;
            // Turns the R1 index into a byte offset for the 176-byte records; for example R1 = 2
            // gives R3 = 352. R3 keeps this offset for both searches.
            ctx.R3 = ctx.R1;
            ctx.R2 = 176u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34124848u);
            ctx.R1 = 35282677u;
            uint temp_u32_2 = ctx.R2 * ctx.R3;
            ctx.R3 = temp_u32_2;
            // 35282677 is 13 bytes past 35282664, so this reads byte 13 of the R1 record; the byte
            // acts as the selector.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R3);
            uint cmp_u32_0 = ctx.R1;
            uint cmp_u32_1 = 4u;
            uint cmp_u32 = cmp_u32_0 - cmp_u32_1;
            ctx.Z = cmp_u32 == 0;
            ctx.C = cmp_u32_0 >= cmp_u32_1;
            ctx.V = (int)((cmp_u32_0 ^ cmp_u32_1) & (cmp_u32_0 ^ cmp_u32)) < 0;
            // Unsigned higher than 4: selectors from 5 to 255 go straight to the ~1 result, and
            // only 0 to 4 reach the jump table.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124840u, true);
                goto jt_default_case;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124640u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34124672u, 4, true);
            // Doubles the selector and adds 34124674 + 6, so the table of signed halfword offsets
            // starts at 34124680. For example, selector 3 reads the halfword at 34124686.
            uint temp_u32_4 = ctx.R1;
            uint temp_u32_3 = ctx.R1;
            uint temp_u32_5 = temp_u32_4 + temp_u32_3;
            ctx.V = (int)((temp_u32_4 ^ temp_u32_5) & (temp_u32_3 ^ temp_u32_5)) < 0;
            ctx.R1 = temp_u32_5;
            ctx.R1 = ctx.R1 + 34124674u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
            // Sign-extends the 16-bit offset by shifting left 16 and then arithmetic-shifting
            // right 16, so negative offsets branch backward.
            ctx.R1 = ctx.R1 << 16;
            uint temp_s32 = (uint)((int)ctx.R1 >> 16);
            ctx.C = (ctx.R1 & 32768u) != 0;
            ctx.R1 = temp_s32;
            // The target is 34124682 plus the offset. Only three targets are handled, and any
            // other value raises SwitchError.
            uint temp_u32_6 = 34124682u + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_u32_6, true);
            uint jt_target = temp_u32_6 & ~(uint)1;
            switch (jt_target) {
                case 34124690: goto jt_case_decode_single_wide_reg;
                case 34124764: goto jt_case_decode_load_and_sign_extend;
                case 34124840: goto jt_default_case;
                default: throw SwitchError("FUN_0208B36C", 34124678u, temp_u32_6);
            }
            jt_case_decode_single_wide_reg:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124672u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34124704u, 3, true);
            // R1 becomes the base of the R0 record and R3 the base of the R1 record, both in the
            // table at 35282664. R0 becomes the signed byte at offset 110 of the R0 record.
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34124852u);
            ctx.R5 = 35282664u;
            uint temp_u32_1 = ctx.R2 * ctx.R1;
            ctx.R1 = temp_u32_1;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R0 = 110u;
            ctx.R3 = ctx.R5 + ctx.R3;
            // R4 is the slot index starting at 0, and R5 = 6 is the slot stride used at the loop
            // head.
            ctx.R4 = 0u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R5 = 6u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124758u, true);
            goto jt_case_49;
            jt_case_get_task:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124704u, 7, true);
            // Loop head of the six-slot scan, so pending events are serviced once per slot.
            NoteBlock(ctx, 34124710u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                HandleEvents(ctx, 34124710u);
            }
            // Slot i's halfword sits at R3 + 6*i + 112; for example i = 2 reads offset 124. A zero
            // halfword skips the slot. R1 keeps 6*i for the check at offset 114.
            ctx.R1 = ctx.R4;
            uint temp_u32_7 = ctx.R5 * ctx.R1;
            ctx.R1 = temp_u32_7;
            ctx.R2 = ctx.R3 + ctx.R1;
            ctx.R2 = ctx.R2 + 112u;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2);
            uint cmp_u32_2 = ctx.R2;
            ctx.Z = cmp_u32_2 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124756u, true);
                goto jt_case_46;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124704u, 5, true);
            // This byte steps by 1 per slot (offset 148 + i), not by the 6-byte slot stride. A
            // zero byte skips the slot.
            ctx.R2 = ctx.R3 + ctx.R4;
            ctx.R2 = ctx.R2 + 148u;
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2);
            uint cmp_u32_3 = ctx.R2;
            ctx.Z = cmp_u32_3 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124756u, true);
                goto jt_case_46;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124704u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 1, true);
            // Only Z is updated by this compare. When the R0 record's byte is not 3, the slot
            // already qualifies and jt_case_restart returns i.
            uint cmp_u32_4 = ctx.R0 - 3u;
            ctx.Z = cmp_u32_4 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124752u, true);
                goto jt_case_restart;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 5, true);
            // When that byte is 3, the slot also needs a nonzero byte at R3 + 6*i + 114 before it
            // qualifies.
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = ctx.R1 + 114u;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
            uint cmp_u32_5 = ctx.R1;
            ctx.Z = cmp_u32_5 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124756u, true);
                goto jt_case_46;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 2, true);
            // Moves the slot index into R0 with flags set as an add of zero; C and V always end up
            // clear.
            uint temp_u32_9 = ctx.R4;
            uint temp_u32_8 = 0u;
            uint temp_u32_10 = temp_u32_9 + temp_u32_8;
            ctx.N = (int)temp_u32_10 < 0;
            ctx.Z = temp_u32_10 == 0;
            ctx.C = temp_u32_10 < temp_u32_9;
            ctx.V = (int)((temp_u32_9 ^ temp_u32_10) & (temp_u32_8 ^ temp_u32_10)) < 0;
            ctx.R0 = temp_u32_10;
            // Pops R3 to R7 and the saved LR, in the same layout the prologue wrote.
            uint ptr_sp_1 = ctx.R13;
            uint temp_u32_11 = ptr_sp_1;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_u32_11);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_u32_11 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_u32_11 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_u32_11 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_u32_11 + 16u);
            uint temp_LR_0 = NTRModern.ARM9.Memory.Read32(temp_u32_11 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_u32_11, 6, false);
            ctx.R13 = ptr_sp_1 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_LR_0, (temp_LR_0 & 1u) != 0);
            // A popped address other than the caller's return address is treated as a branch. It
            // goes to a local label when it matches one.
            if ((temp_LR_0 & ~1u) != ghidra_lr) {
                jt_target = temp_LR_0 & ~(uint)1;
                switch (jt_target) {
                    case 34124690: goto jt_case_decode_single_wide_reg;
                    case 34124710: goto jt_case_get_task;
                    case 34124752: goto jt_case_restart;
                    case 34124756: goto jt_case_46;
                    case 34124758: goto jt_case_49;
                    case 34124764: goto jt_case_decode_load_and_sign_extend;
                    case 34124804: goto jt_case_53;
                    case 34124810: goto jt_case_57;
                    case 34124828: goto jt_case_39;
                    case 34124830: goto jt_case_62;
                    case 34124836: goto jt_case_72;
                    case 34124840: goto jt_default_case;
                    case 34124844: goto jt_case_mark_invalid;
                }
                // An address inside this routine's 214-byte range that is not a known label cannot
                // be continued, so JumpError is raised.
                if ((temp_LR_0 & ~1u) - 34124654u < 214) {
                    throw JumpError("FUN_0208B36C", 34124750u, temp_LR_0);
                }
                // Any other address runs through IndirectJump. TailJump then continues from the
                // R14 saved before that call.
                uint return_addr = ctx.R14;
                IndirectJump(ctx, temp_LR_0);
                TailJump(ctx, return_addr, ghidra_lr);
            }
            // Sets the CPSR Thumb bit (bit 5, 0x20) from bit 0 of the caller's R14, so execution
            // resumes in the caller's instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 255);
            return;
            jt_case_restart:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 2, true);
            uint temp_u32_13 = ctx.R4;
            uint temp_u32_12 = 0u;
            uint temp_u32_14 = temp_u32_13 + temp_u32_12;
            ctx.N = (int)temp_u32_14 < 0;
            ctx.Z = temp_u32_14 == 0;
            ctx.C = temp_u32_14 < temp_u32_13;
            ctx.V = (int)((temp_u32_13 ^ temp_u32_14) & (temp_u32_12 ^ temp_u32_14)) < 0;
            ctx.R0 = temp_u32_14;
            uint ptr_sp_2 = ctx.R13;
            uint temp_u32_15 = ptr_sp_2;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_u32_15);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_u32_15 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_u32_15 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_u32_15 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_u32_15 + 16u);
            uint temp_LR_1 = NTRModern.ARM9.Memory.Read32(temp_u32_15 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_u32_15, 6, false);
            ctx.R13 = ptr_sp_2 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_LR_1, (temp_LR_1 & 1u) != 0);
            if ((temp_LR_1 & 4294967294u) != ghidra_lr) {
                jt_target = temp_LR_1 & ~(uint)1;
                switch (jt_target) {
                    case 34124690: goto jt_case_decode_single_wide_reg;
                    case 34124710: goto jt_case_get_task;
                    case 34124752: goto jt_case_restart;
                    case 34124756: goto jt_case_46;
                    case 34124758: goto jt_case_49;
                    case 34124764: goto jt_case_decode_load_and_sign_extend;
                    case 34124804: goto jt_case_53;
                    case 34124810: goto jt_case_57;
                    case 34124828: goto jt_case_39;
                    case 34124830: goto jt_case_62;
                    case 34124836: goto jt_case_72;
                    case 34124840: goto jt_default_case;
                    case 34124844: goto jt_case_mark_invalid;
                }
                if ((temp_LR_1 & 4294967294u) - 34124654u < 214) {
                    throw JumpError("FUN_0208B36C", 34124754u, temp_LR_1);
                }
                uint return_addr = ctx.R14;
                IndirectJump(ctx, temp_LR_1);
                TailJump(ctx, return_addr, ghidra_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
            return;
            jt_case_46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 1, true);
            // Advances to the next slot after one of its checks found zero.
            ctx.R4 = ctx.R4 + 1u;
            jt_case_49:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 2, true);
            uint cmp_u32_9 = ctx.R4;
            uint cmp_u32_8 = 6u;
            uint cmp_u32_10 = cmp_u32_9 - cmp_u32_8;
            ctx.N = (int)cmp_u32_10 < 0;
            ctx.C = cmp_u32_9 >= cmp_u32_8;
            ctx.V = (int)((cmp_u32_9 ^ cmp_u32_8) & (cmp_u32_9 ^ cmp_u32_10)) < 0;
            // Signed less-than (N != V): the scan continues while R4 < 6.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124710u, true);
                goto jt_case_get_task;
            }
            // All six slots failed, so the result is ~1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124840u, true);
            goto jt_default_case;
            jt_case_decode_load_and_sign_extend:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124736u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34124768u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34124800u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34124856u);
            // Copies the bytes at 34537928 + 5, +6 and +7 to SP, SP+1 and SP+2. These are the
            // first three bytes of the saved R3 word, so the R3 reloaded on exit carries them.
            ctx.R1 = 34537928u;
            ctx.R0 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 5u);
            ctx.R2 = ctx.R13;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R4);
            ctx.R4 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 6u);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 1u, (byte)ctx.R4);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 7u);
            // R2 keeps SP as the base of the three copied bytes. R4 is the round index, from 0 to
            // 2.
            ctx.R4 = 0u;
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34124852u);
            ctx.R0 = 35282664u;
            ctx.R1 = ctx.R0 + ctx.R3;
            ctx.R0 = 2u;
            // The signed halfword at offset 2 of the R1 record indexes a table at 35265420 with
            // 598-byte records; for example, a value of 1 gives R1 = 35266018.
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34124860u);
            ctx.R0 = 598u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34124864u);
            ctx.R3 = 35265420u;
            uint temp_u32_16 = ctx.R1 * ctx.R0;
            ctx.R0 = temp_u32_16;
            ctx.R1 = ctx.R3 + ctx.R0;
            // R3 = 20 is the entry stride for the inner loop.
            ctx.R3 = 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124836u, true);
            goto jt_case_72;
            jt_case_53:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124800u, 3, true);
            // Start of a round: the inner index R0 restarts at 0, and R5 takes that round's
            // threshold byte from the stack copy.
            NoteBlock(ctx, 34124804u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                HandleEvents(ctx, 34124804u);
            }
            ctx.R0 = 0u;
            ctx.R5 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124830u, true);
            goto jt_case_62;
            jt_case_57:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124800u, 6, true);
            NoteBlock(ctx, 34124810u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                HandleEvents(ctx, 34124810u);
            }
            // Entry j's halfword sits at R1 + 20*j + 20. A zero halfword skips the entry without
            // comparing the threshold.
            ctx.R6 = ctx.R0;
            uint temp_u32_17 = ctx.R3 * ctx.R6;
            ctx.R6 = temp_u32_17;
            ctx.R7 = ctx.R1 + ctx.R6;
            ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 20u);
            uint cmp_u32_11 = ctx.R6;
            ctx.Z = cmp_u32_11 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124828u, true);
                goto jt_case_39;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124800u, 3, true);
            // Unsigned compare of the entry's byte at +26 against the threshold. If it is greater
            // or equal, the search ends with R0 = j. For example, threshold 5 and byte 7 set C and
            // return j.
            ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 26u);
            uint temp_u32_18 = ctx.R6;
            uint cmp_u32_12 = ctx.R5;
            uint cmp_u32_13 = temp_u32_18 - cmp_u32_12;
            ctx.N = (int)cmp_u32_13 < 0;
            ctx.Z = cmp_u32_13 == 0;
            ctx.C = temp_u32_18 >= cmp_u32_12;
            ctx.V = (int)((temp_u32_18 ^ cmp_u32_12) & (temp_u32_18 ^ cmp_u32_13)) < 0;
            if (ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124844u, true);
                goto jt_case_mark_invalid;
            }
            jt_case_39:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124800u, 1, true);
            // Advances to the next entry.
            ctx.R0 = ctx.R0 + 1u;
            jt_case_62:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124800u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34124832u, 1, true);
            uint cmp_u32_14 = ctx.R0;
            uint cmp_u32_15 = 9u;
            uint cmp_u32_16 = cmp_u32_14 - cmp_u32_15;
            ctx.N = (int)cmp_u32_16 < 0;
            ctx.V = (int)((cmp_u32_14 ^ cmp_u32_15) & (cmp_u32_14 ^ cmp_u32_16)) < 0;
            // The inner loop runs while j < 9, signed.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124810u, true);
                goto jt_case_57;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124832u, 1, true);
            // All nine entries failed this threshold, so the next round starts.
            ctx.R4 = ctx.R4 + 1u;
            jt_case_72:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124832u, 2, true);
            uint cmp_u32_17 = ctx.R4;
            uint cmp_u32_18 = 3u;
            uint cmp_u32_19 = cmp_u32_17 - cmp_u32_18;
            ctx.N = (int)cmp_u32_19 < 0;
            ctx.C = cmp_u32_17 >= cmp_u32_18;
            ctx.V = (int)((cmp_u32_17 ^ cmp_u32_18) & (cmp_u32_17 ^ cmp_u32_19)) < 0;
            // Rounds continue while R4 < 3. After the third round the result falls to ~1.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34124804u, true);
                goto jt_case_53;
            }
            jt_default_case:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34124832u, 2, true);
            // Sets R0 = ~1 = 0xFFFFFFFE, which is -2 as signed, with N and Z set from it. This is
            // the result for a selector above 4 and for a search that finds nothing.
            ctx.R0 = 1;
            uint temp_u32_19 = ~ctx.R0;
            ctx.N = (int)temp_u32_19 < 0;
            ctx.Z = temp_u32_19 == 0;
            ctx.R0 = temp_u32_19;
            jt_case_mark_invalid:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34124832u, 1, true);
            uint ptr_sp_0 = ctx.R13;
            uint temp_u32_20 = ptr_sp_0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_u32_20);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_u32_20 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_u32_20 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_u32_20 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_u32_20 + 16u);
            uint temp_LR = NTRModern.ARM9.Memory.Read32(temp_u32_20 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_u32_20, 6, false);
            ctx.R13 = ptr_sp_0 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_LR, (temp_LR & 1u) != 0);
            // Same return-address check as the other exits; only the address passed to JumpError
            // differs.
            if ((temp_LR & ~1u) != ghidra_lr) {
                jt_target = temp_LR & ~(uint)1;
                switch (jt_target) {
                    case 34124690: goto jt_case_decode_single_wide_reg;
                    case 34124710: goto jt_case_get_task;
                    case 34124752: goto jt_case_restart;
                    case 34124756: goto jt_case_46;
                    case 34124758: goto jt_case_49;
                    case 34124764: goto jt_case_decode_load_and_sign_extend;
                    case 34124804: goto jt_case_53;
                    case 34124810: goto jt_case_57;
                    case 34124828: goto jt_case_39;
                    case 34124830: goto jt_case_62;
                    case 34124836: goto jt_case_72;
                    case 34124840: goto jt_default_case;
                    case 34124844: goto jt_case_mark_invalid;
                }
                if ((temp_LR & ~1u) - 34124654u < 214) {
                    throw JumpError("FUN_0208B36C", 34124844u, temp_LR);
                }
                uint return_addr = ctx.R14;
                IndirectJump(ctx, temp_LR);
                TailJump(ctx, return_addr, ghidra_lr);
            }
            // Restores the caller's Thumb state from R14 bit 0 before the plain return.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
