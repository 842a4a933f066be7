/*
 * Works on 64-byte slots. Each of three functions gets the slot array's base address from its own
 * literal word. In a slot, byte 0 is a flag, byte 1 a generation count, byte 2 a pending count,
 * and the area from offset 20 is handed to helper routines. FUN_0380129C and FUN_0380133C pick
 * slot R0 × 64 and, if the flag is set, pass slot+20 to FUN_03801290 first; 129C then runs one of
 * two call chains and sets the flag, while 133C bumps the generation and clears the flag. 129C
 * builds a handle of index | generation << 8, and FUN_03801368 checks such a handle's generation
 * before draining the pending count through FUN_037FEC48. FUN_03801330 only branches to an address
 * stored in a literal word.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0380129C(RecompContext ctx) {
            // The NoteEntry value is this function's address in decimal (58725020 = 0x0380129C),
            // and each resume key is the return address of one call below with bit 0 cleared:
            // 58725046 = 0x038012B6 is the return from FUN_03801290.
            LibRecomp.ARM7.Recomp.NoteEntry(58725020u);
            // ptr is the caller's return address without the Thumb bit. The epilogue compares the
            // popped return value against it to choose between a plain return and an indirect
            // jump.
            uint ptr = ctx.R14 & ~1u;
            // With a resume pending at one of these call sites, control enters straight after that
            // call and skips the prologue, so registers and the stack frame are taken from ctx as
            // they stand.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725046u)) { goto block_3; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725050u)) { goto block_4; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725076u)) { goto block_7; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725104u)) { goto block_9; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725106u)) { goto block_10; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725110u)) { goto block_12; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725146u)) { goto block_17; }
            }
            Scheduler.Cycles += 22L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58725020u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58725020u); }
            // Pushes R4–R7 and the link value (20 bytes), then reserves a 28-byte local area. In
            // that area, [sp+0..8] hold outgoing stack arguments, [sp+12]/[sp+16] copy the slot's
            // 64-bit value at +4/+8, and [sp+24] holds the high word returned by FUN_037FEACC.
            uint tmp = ctx.R13;
            uint tmp2 = tmp - 20;
            Memory.Write32(tmp2 +  0, ctx.R4);
            Memory.Write32(tmp2 +  4, ctx.R5);
            Memory.Write32(tmp2 +  8, ctx.R6);
            Memory.Write32(tmp2 + 12, ctx.R7);
            Memory.Write32(tmp2 + 16, ctx.R14);
            // The cycle cost of the five-word sequential store is reduced by whatever
            // CPUTiming.SequentialSaving computes for this address and count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 5);
            ctx.R13 = tmp - 20;
            ctx.R13 = ctx.R13 - 28;
            ctx.R5 = ctx.R0;
            // R4 = base + index × 64. For example, index 3 gives base + 0xC0. R5 keeps the index
            // so the handle can be built from it later.
            ctx.R1 = Loads.Word(0x03801328);
            ctx.R0 = ctx.R5 << 6;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            uint tmp0 = ctx.R0;
            ctx.Z = tmp0 == 0;
            // A nonzero byte 0 sends the slot's +20 area through FUN_03801290 and then clears the
            // byte; a zero byte goes straight to the field loads.
            if (!ctx.Z) { goto block_1; } else { goto block_2; }
          block_1:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R4;
            uint tmp1 = ctx.R0;
            uint tmp3 = 20;
            uint tmp4 = tmp1 + tmp3;
            ctx.N = (int)tmp4 < 0;
            ctx.Z = tmp4 == 0;
            ctx.C = tmp4 < tmp1;
            ctx.V = (int)(((tmp1 ^ tmp4) & (tmp3 ^ tmp4)) & 0x80000000) != 0;
            ctx.R0 = tmp4;
            Scheduler.Cycles += 4L;
            // R14 gets the return address with bit 0 set. PushActiveCall/PopActiveCall bracket the
            // call with the same key used for resuming. If the callee is unwinding and TryResumeAt
            // does not claim this site, the function returns at once.
            ctx.R14 = 0x038012B7;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725046u);
            Funcs.FUN_03801290(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725046u)) { return; } }
          block_3:
            Scheduler.Cycles += 4L;
            ctx.R0 = 0;
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            goto block_4;
          block_2:
            Scheduler.Cycles += 4L;
          block_4:
            Scheduler.Cycles += 36L;
            // Loads the slot fields. The +4/+8 words go to [sp+12]/[sp+16] as a low/high pair, and
            // +12/+16 go to R7/R6 as a second low/high pair.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R7 = Loads.Word(ctx.R4 + 12);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            ctx.R6 = Loads.Word(ctx.R4 + 16);
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 1);
            // R5 becomes the handle: index | (byte 1 << 8). For index 3 and byte 1 = 5, the handle
            // is 0x0503, which FUN_03801368 splits back into slot 3 and generation 5.
            ctx.R0 = ctx.R0 << 8;
            ctx.R5 = ctx.R5 | ctx.R0;
            ctx.R0 = ctx.R4;
            uint tmp5 = ctx.R0;
            uint tmp7 = 20;
            uint tmp8 = tmp5 + tmp7;
            ctx.N = (int)tmp8 < 0;
            ctx.Z = tmp8 == 0;
            ctx.C = tmp8 < tmp5;
            ctx.V = (int)(((tmp5 ^ tmp8) & (tmp7 ^ tmp8)) & 0x80000000) != 0;
            ctx.R0 = tmp8;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x038012D5;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725076u);
            // FUN_037FEAC0 receives slot+20 in R0 before the pair in R6:R7 is tested.
            Funcs.FUN_037FEAC0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725076u)) { return; } }
          block_7:
            Scheduler.Cycles += 12L;
            ctx.R1 = 0;
            ctx.R0 = 0;
            // ORs the two words of the R6:R7 pair so that Z is set only when the whole 64-bit
            // value is zero. R0 is left holding that OR.
            ctx.R1 = ctx.R1 ^ ctx.R6;
            ctx.R0 = ctx.R0 ^ ctx.R7;
            uint tmp9 = ctx.R0 | ctx.R1;
            ctx.N = (int)tmp9 < 0;
            ctx.Z = tmp9 == 0;
            ctx.R0 = tmp9;
            // If the pair is zero, the call is forwarded through FUN_03801330. Otherwise
            // FUN_037FEACC runs and its result feeds FUN_037FEAD8.
            if (ctx.Z) { goto block_8; } else { goto block_11; }
          block_8:
            Scheduler.Cycles += 22L;
            // Arguments for FUN_03801330, which hands its registers on unchanged: R0 = slot+20,
            // R1:R2 = the saved +4/+8 pair, R3 = the word at literal 0x0380132C, and the handle at
            // [sp].
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            ctx.R3 = Loads.Word(0x0380132C);
            uint tmp10 = ctx.R0;
            uint tmp12 = 20;
            uint tmp13 = tmp10 + tmp12;
            ctx.N = (int)tmp13 < 0;
            ctx.Z = tmp13 == 0;
            ctx.C = tmp13 < tmp10;
            ctx.V = (int)(((tmp10 ^ tmp13) & (tmp12 ^ tmp13)) & 0x80000000) != 0;
            ctx.R0 = tmp13;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x038012F1;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725104u);
            Funcs.FUN_03801330(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725104u)) { return; } }
          // After the forwarded call, the other branch is skipped and control goes to the shared
          // epilogue that sets the flag.
          block_9:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto block_17;
          block_11:
            Scheduler.Cycles += 4L;
          // block_11 only charges the branch and falls into block_10. block_10 is also the
          // re-entry point for a return to 0x038012F2.
          block_10:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x038012F7;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725110u);
            // FUN_037FEACC is entered with R0 and R1 as left by the zero test. Its R0 (low) and R1
            // (high) result is then used as a 64-bit value.
            Funcs.FUN_037FEACC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725110u)) { return; } }
          block_12:
            Scheduler.Cycles += 44L;
            // Builds the FUN_037FEAD8 call: R0 = slot+20, R1:R2 = the saved pair plus the returned
            // value, and R3 = R7. The stack holds [sp] = R6, [sp+4] = the literal 0x0380132C word
            // and [sp+8] = the handle.
            ctx.R12 = ctx.R0;
            ctx.R0 = Loads.Word(0x0380132C);
            Memory.Write32(ctx.R13 + 24, ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R0 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R12;
            ctx.R3 = ctx.R7;
            ctx.R0 = ctx.R0 + 20;
            uint tmp14 = ctx.R2;
            uint tmp15 = ctx.R1;
            uint tmp16 = tmp14 + tmp15;
            // The low-word add sets C for the add-with-carry that follows. For example, a saved
            // low word of 0xFFFFFFF0 plus a returned 0x20 gives R1 = 0x10 with C = 1, so the high
            // word becomes 0 + 0 + 1 = 1.
            ctx.C = tmp16 < tmp14;
            ctx.R1 = tmp16;
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            ctx.R5 = Loads.Word(ctx.R13 + 24);
            Memory.Write32(ctx.R13, ctx.R6);
            uint tmp17 = ctx.R2;
            uint tmp18 = ctx.R5;
            uint tmp19 = ctx.C ? 1U : 0U;
            uint tmp20 = tmp17 + tmp18 + tmp19;
            ctx.N = (int)tmp20 < 0;
            ctx.Z = tmp20 == 0;
            ctx.C = (ulong)tmp17 + (ulong)tmp18 + tmp19 > 0xFFFFFFFF;
            ctx.V = (int)(((tmp17 ^ tmp20) & (tmp18 ^ tmp20)) & 0x80000000) != 0;
            ctx.R2 = tmp20;
            Memory.Write32(ctx.R13 + 16, ctx.R2);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0380131B;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725146u);
            Funcs.FUN_037FEAD8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725146u)) { return; } }
          block_17:
            Scheduler.Cycles += 16L;
            // Setting byte 0 to 1 means the next call with this index runs FUN_03801290 on the +20
            // area before reloading it.
            ctx.R0 = 1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // Drops the 28-byte locals and restores R4–R7. The saved link value is then popped
            // into R3, and the function returns through it.
            ctx.R13 = ctx.R13 + 28;
            uint tmp21 = ctx.R13;
            uint tmp22 = tmp21;
            ctx.R4 = Memory.Read32(tmp22 +  0);
            ctx.R5 = Memory.Read32(tmp22 +  4);
            ctx.R6 = Memory.Read32(tmp22 +  8);
            ctx.R7 = Memory.Read32(tmp22 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp22, 4);
            ctx.R13 = tmp21 + 16;
            uint tmp23 = ctx.R13;
            uint tmp24 = tmp23;
            ctx.R3 = Memory.Read32(tmp24 + 0);
            ctx.R13 = tmp23 + 4;
            uint tmp25 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp25, (tmp25 & 1U) != 0);
            // A popped address equal to ptr is a normal return that only sets the CPSR T bit from
            // bit 0. Known return sites inside this function re-enter at their labels, and any
            // other address inside the body throws JumpError. Anything else goes through
            // IndirectJump and then TailJump.
            if ((tmp25 & ~1u) == ptr) { ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((tmp25 & 1U) << 5), 0xFF); } else {
                switch (tmp25 & ~1U) {
                    case 0x038012BAU: goto block_4;
                    case 0x038012F2U: goto block_10;
                    case 0x0380131AU: goto block_17;
                }
                if ((tmp25 & ~1U) >= 0x0380129EU && (tmp25 & ~1U) < 0x03801326U) {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_0380129C", 0x03801324, tmp25);
                }
                uint lr = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp25);
                LibRecomp.ARM7.Recomp.TailJump(ctx, lr, ptr);
            }
        }

        /// <summary>
        /// A trampoline that branches to the address stored at literal 0x03801338. It leaves R0–R3
        /// and the stack untouched, so the caller's arguments reach the target as passed.
        /// </summary>
        public static void FUN_03801330(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(58725168u);
            uint ptr = ctx.R14 & ~1u;
            // Resume key 58725172 (0x03801334) skips the entry accounting and lands directly on
            // the branch.
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58725172u)) {
                Scheduler.Cycles += 2L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58725168u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58725168u); }
                Scheduler.Cycles += 4L;
            }
          block_1:
            Scheduler.Cycles += 4L;
            uint tmp28 = Loads.Word(0x03801338);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp28, false);
            // If the target equals the return address, the function returns and takes the T bit
            // from R14 rather than from the target. A target of 0x03801334 loops back to the
            // branch, and other in-body targets throw.
            if ((tmp28 & ~1u) == ptr) { ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1U) << 5), 0xFF); } else {
                if ((tmp28 & ~1u) == 0x03801334U) { goto block_1; }
                if ((tmp28 & ~1U) >= 0x03801332U && (tmp28 & ~1U) < 0x03801338U) {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801330", 58725172u, tmp28);
                }
                uint lr = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp28);
                LibRecomp.ARM7.Recomp.TailJump(ctx, lr, ptr);
            }
        }

        /// <summary>
        /// Releases slot R0. If byte 0 is set, it passes slot+20 to FUN_03801290, increments the
        /// generation in byte 1 and clears byte 0; if byte 0 is zero, the slot is left unchanged.
        /// </summary>
        public static void FUN_0380133C(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(58725180u);
            uint ptr = ctx.R14 & ~1u;
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725202u)) { goto block_2; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725212u)) { goto block_5; }
            }
            Scheduler.Cycles += 18L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58725180u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58725180u); }
            uint tmp = ctx.R13;
            uint tmp2 = tmp - 8;
            Memory.Write32(tmp2 + 0, ctx.R4);
            Memory.Write32(tmp2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 2);
            ctx.R13 = tmp - 8;
            ctx.R1 = Loads.Word(0x03801364);
            ctx.R0 = ctx.R0 << 6;
            // R4 = base from literal 0x03801364 + R0 × 64, the same slot arithmetic as
            // FUN_0380129C.
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            uint tmp0 = ctx.R0;
            uint tmp1 = 0U;
            uint tmp3 = tmp0 - tmp1;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp0 >= tmp1;
            ctx.V = (int)(((tmp0 ^ tmp1) & (tmp0 ^ tmp3)) & 0x80000000) != 0;
            if (ctx.Z) { goto block_3; } else { goto block_4; }
          block_4:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R4;
            uint tmp4 = ctx.R0;
            uint tmp5 = 20;
            uint tmp6 = tmp4 + tmp5;
            ctx.N = (int)tmp6 < 0;
            ctx.Z = tmp6 == 0;
            ctx.C = tmp6 < tmp4;
            ctx.V = (int)(((tmp4 ^ tmp6) & (tmp5 ^ tmp6)) & 0x80000000) != 0;
            ctx.R0 = tmp6;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801353;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725202u);
            Funcs.FUN_03801290(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725202u)) { return; } }
          block_2:
            Scheduler.Cycles += 12L;
            ctx.R0 = Memory.Read8(ctx.R4 + 1);
            uint tmp7 = ctx.R0;
            uint tmp8 = 1;
            uint tmp9 = tmp7 + tmp8;
            ctx.C = tmp9 < tmp7;
            ctx.V = (int)(((tmp7 ^ tmp9) & (tmp8 ^ tmp9)) & 0x80000000) != 0;
            ctx.R0 = tmp9;
            // The generation is stored as one byte, so 255 wraps to 0. For the same slot, a handle
            // carrying the old generation then fails the byte-1 comparison in FUN_03801368.
            Memory.Write8(ctx.R4 + 1, (byte)ctx.R0);
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            goto block_5;
          block_3:
            Scheduler.Cycles += 4L;
          block_5:
            Scheduler.Cycles += 10L;
            // Pops R4 and then the link value into R3, and returns through it by the same dispatch
            // as the other functions.
            uint tmp10 = ctx.R13;
            uint tmp11 = tmp10;
            ctx.R4 = Memory.Read32(tmp11);
            ctx.R13 = tmp10 + 4;
            uint tmp12 = ctx.R13;
            uint tmp13 = tmp12;
            ctx.R3 = Memory.Read32(tmp13);
            ctx.R13 = tmp12 + 4;
            uint tmp14 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp14, (tmp14 & 1U) != 0);
            if ((tmp14 & ~1u) == ptr) { ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((tmp14 & 1U) << 5), 0xFF); } else {
                switch (tmp14 & ~1U) {
                    case 0x0380135CU: goto block_5;
                }
                if ((tmp14 & ~1U) >= 0x0380133EU && (tmp14 & ~1U) < 0x03801362U) {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_0380133C", 0x03801360, tmp14);
                }
                uint lr = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp14);
                LibRecomp.ARM7.Recomp.TailJump(ctx, lr, ptr);
            }
        }

        /// <summary>
        /// Takes a handle in R0 whose low byte selects a slot and whose second byte must equal the
        /// slot's byte 1. A stale handle returns with no effect. On a match, byte 2 is incremented
        /// and then drained by calling FUN_037FEC48 once per count.
        /// </summary>
        public static void FUN_03801368(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(58725224u);
            uint ptr = ctx.R14 & ~1u;
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725258u)) { goto block_5; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725264u)) { goto block_3; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725274u)) { goto block_6; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725284u)) { goto block_9; }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58725290u)) { goto block_8; }
            }
            Scheduler.Cycles += 28L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58725224u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58725224u); }
            // Saves R3–R7 and the link value, 24 bytes in total.
            uint tmp29 = ctx.R13;
            uint tmp30 = tmp29 - 24;
            Memory.Write32(tmp30 +  0, ctx.R3);
            Memory.Write32(tmp30 +  4, ctx.R4);
            Memory.Write32(tmp30 +  8, ctx.R5);
            Memory.Write32(tmp30 + 12, ctx.R6);
            Memory.Write32(tmp30 + 16, ctx.R7);
            Memory.Write32(tmp30 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp30, 6);
            ctx.R13 = tmp29 - 24;
            ctx.R5 = ctx.R0;
            // (R0 << 24) >> 18 equals (R0 & 0xFF) × 64. For handle 0x0503, that is offset 0xC0
            // into the array at literal 0x038013B0, and R1 = (handle >> 8) & 0xFF = 5.
            ctx.R0 = ctx.R5 << 24;
            ctx.R1 = Loads.Word(0x038013B0);
            ctx.R0 = ctx.R0 >> 18;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5 >> 8;
            ctx.R0 = ctx.R0 << 24;
            ctx.R1 = ctx.R0 >> 24;
            ctx.R0 = Memory.Read8(ctx.R4 + 1);
            uint tmp31 = ctx.R1;
            uint tmp32 = ctx.R0;
            uint tmp33 = tmp31 - tmp32;
            ctx.N = (int)tmp33 < 0;
            ctx.Z = tmp33 == 0;
            ctx.C = tmp31 >= tmp32;
            ctx.V = (int)(((tmp31 ^ tmp32) & (tmp31 ^ tmp33)) & 0x80000000) != 0;
            // A generation mismatch goes through block_4 straight to the epilogue without touching
            // the slot.
            if (ctx.Z) { goto block_1; } else { goto block_4; }
          block_1:
            Scheduler.Cycles += 8L;
            ctx.R0 = Memory.Read8(ctx.R4 + 2);
            uint tmp34 = ctx.R0;
            uint tmp35 = 255;
            // This is an unsigned comparison with 255. A count already at 255 is not incremented,
            // so it never wraps to 0, but the drain loop below still runs.
            ctx.C = tmp34 >= tmp35;
            if (ctx.C) { Scheduler.Cycles += 4L; goto block_5; } else { goto block_22; }
          block_22:
            Scheduler.Cycles += 4L;
            ctx.R0 = ctx.R0 + 1;
            Memory.Write8(ctx.R4 + 2, (byte)ctx.R0);
          block_5:
            Scheduler.Cycles += 6L;
            // R6 = 7 and R7 = 0 stay fixed across the loop and are passed as R0 and R2, with the
            // handle in R1.
            ctx.R6 = 7;
            ctx.R7 = 0;
            Scheduler.Cycles += 4L;
            goto block_9;
          block_4:
            Scheduler.Cycles += 4L;
            goto block_8;
          block_3:
            Scheduler.Cycles += 10L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58725264u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58725264u); }
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R7;
            uint tmp36 = ctx.R2;
            uint tmp37 = 0;
            uint tmp38 = tmp36 + tmp37;
            ctx.N = (int)tmp38 < 0;
            ctx.Z = tmp38 == 0;
            ctx.C = tmp38 < tmp36;
            ctx.V = (int)(((tmp36 ^ tmp38) & (tmp37 ^ tmp38)) & 0x80000000) != 0;
            ctx.R2 = tmp38;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0380139B;
            LibRecomp.ARM7.Recomp.PushActiveCall(58725274u);
            Funcs.FUN_037FEC48(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(58725274u)) { return; } }
          block_6:
            Scheduler.Cycles += 4L;
            uint tmp39 = ctx.R0;
            uint tmp40 = 0;
            uint tmp41 = tmp39 - tmp40;
            ctx.N = (int)tmp41 < 0;
            ctx.Z = tmp41 == 0;
            ctx.C = tmp39 >= tmp40;
            ctx.V = (int)(((tmp39 ^ tmp40) & (tmp39 ^ tmp41)) & 0x80000000) != 0;
            // After comparing with 0, N != V means a signed less-than. A negative result from
            // FUN_037FEC48 therefore leaves the count as it is and returns.
            if (ctx.N != ctx.V) { goto block_23; } else { goto block_7; }
          block_23:
            Scheduler.Cycles += 4L;
            goto block_8;
          block_7:
            Scheduler.Cycles += 8L;
            ctx.R0 = Memory.Read8(ctx.R4 + 2);
            // Each non-negative result consumes one count. For example, a count of 1 becomes 2 on
            // entry and allows up to two calls before it reaches 0.
            ctx.R0 = ctx.R0 - 1;
            Memory.Write8(ctx.R4 + 2, (byte)ctx.R0);
          block_9:
            Scheduler.Cycles += 8L;
            ctx.R0 = Memory.Read8(ctx.R4 + 2);
            uint tmp42 = ctx.R0;
            uint tmp43 = 0;
            uint tmp44 = tmp42 - tmp43;
            ctx.N = (int)tmp44 < 0;
            ctx.Z = tmp44 == 0;
            ctx.C = tmp42 >= tmp43;
            ctx.V = (int)(((tmp42 ^ tmp43) & (tmp42 ^ tmp44)) & 0x80000000) != 0;
            // A zero count ends the loop and goes to the epilogue; otherwise block_10 branches
            // back to the call.
            if (ctx.Z) { goto block_8; } else { goto block_10; }
          block_10:
            Scheduler.Cycles += 4L;
            goto block_3;
          block_8:
            Scheduler.Cycles += 10L;
            uint tmp45 = ctx.R13;
            uint tmp46 = tmp45;
            // R3 is restored here and then overwritten by the popped link value that serves as the
            // return target.
            ctx.R3 = Memory.Read32(tmp46);
            ctx.R4 = Memory.Read32(tmp46 + 4);
            ctx.R5 = Memory.Read32(tmp46 + 8);
            ctx.R6 = Memory.Read32(tmp46 + 12);
            ctx.R7 = Memory.Read32(tmp46 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp46, 5);
            ctx.R13 = tmp45 + 20;
            uint tmp47 = ctx.R13;
            uint tmp48 = tmp47;
            ctx.R3 = Memory.Read32(tmp48);
            ctx.R13 = tmp47 + 4;
            uint tmp49 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp49, (tmp49 & 1U) != 0);
            if ((tmp49 & ~1u) == ptr) { ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((tmp49 & 1U) << 5), 0xFF); } else {
                // Known return sites inside this function map back to their labels. Other in-body
                // addresses throw, and outside addresses are dispatched indirectly.
                switch (tmp49 & ~1U) {
                    case 0x0380138AU: goto block_5;
                    case 0x03801390U: goto block_3;
                    case 0x038013A4U: goto block_9;
                    case 0x038013AAU: goto block_8;
                }
                if ((tmp49 & ~1U) >= 0x0380136AU && (tmp49 & ~1U) < 0x038013B0U) {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801368", 0x038013AE, tmp49);
                }
                uint lr = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp49);
                LibRecomp.ARM7.Recomp.TailJump(ctx, lr, ptr);
            }
        }
    }
}
