/*
 * Two ARM9 Thumb routines run against a RecompContext register file, the emulated Memory and the
 * Scheduler cycle counter, and both follow the same path. Each saves R4-R7 and LR, reserves a
 * 0x44-byte local area, calls FUN_020CE064, fills the local buffer at SP+4 through FUN_0200FBC4
 * and tests it with FUN_0202D504. On a zero result the routine only calls FUN_0206BA94 with its
 * first argument. Otherwise it writes three 16-bit sums at offsets 0xC2, 0xC4 and 0xC6 of that
 * argument and passes the buffer through FUN_0202D5E8, FUN_02023278 and FUN_020CE088. Every call
 * is bracketed by PushActiveCall/PopActiveCall and an unwinding check, and the __pending labels
 * let a suspended run re-enter just after the call it left.
 */
using System;
using LibRecomp;
using NTRModern;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 is the base written at +0xC2, +0xC4 and +0xC6, R1 is the base of three source
        /// halfwords, R2 is a table base and R3 indexes that table; on a normal return R4-R7 and
        /// R13 are back at their entry values.
        /// </summary>
        public static void FUN_020CE0D4(RecompContext ctx)
        {
            NoteEntry(0x020ce0d4);
    {
        // @return is the caller's LR with the Thumb bit cleared; the epilogue compares the popped
        // LR with it to choose between a plain return and an indirect jump.
        uint @return = (ctx.R14 & ~1u);
        // On re-entry after a suspension, the first matching TakePendingResume jumps straight to
        // the label after the interrupted call and skips the prologue, which the earlier run had
        // already done before it returned early.
        if (HasPendingResume) {
            if (TakePendingResume(0x020CE0E4)) goto __pending_020CE0E4;
            if (TakePendingResume(0x020CE0EE)) goto __pending_020CE0EE;
            if (TakePendingResume(0x020CE0F6)) goto __pending_020CE0F6;
            if (TakePendingResume(0x020CE138)) goto __pending_020CE138;
            if (TakePendingResume(0x020CE142)) goto __pending_020CE142;
            if (TakePendingResume(0x020CE14E)) goto __pending_020CE14E;
            if (TakePendingResume(0x020CE150)) goto __pending_020CE150;
            if (TakePendingResume(0x020CE156)) goto __pending_020CE156;
        }
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce0c0, 6, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce0e0, 2, true);
        NoteBlock(ctx, 0x020ce0d4);
        // Pending scheduler events are serviced only here at entry, after the first block's fetch
        // cost is charged; later blocks add cycles without checking NextEvent.
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020ce0d4);
        // R4-R7 and LR are stored as five words below SP, R4 lowest and LR at SP-4, and the
        // SequentialSaving amount for that five-word burst is then subtracted from the cycle
        // count.
        uint psp_4 = ctx.R13 - 0x14;
        Memory.Write32(psp_4, ctx.R4);
        Memory.Write32(psp_4 +  4, ctx.R5);
        Memory.Write32(psp_4 +  8, ctx.R6);
        Memory.Write32(psp_4 + 12, ctx.R7);
        Memory.Write32(psp_4 + 16, ctx.R14);
        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(psp_4, 5, true);
        // SP drops 0x14 for the pushed words and then 0x44 for locals, 0x58 bytes in all; callees
        // get the buffer at SP+4, and SP+0 holds one word written later.
        ctx.R13 = (ctx.R13 - 0x14);
        ctx.R13 = (ctx.R13 - 0x44);
        // The four arguments move into R5, R4, R7 and R6, which this routine saved, so they
        // survive the calls below.
        ctx.R5 = ctx.R0;
        ctx.R4 = ctx.R1;
        ctx.R7 = ctx.R2;
        // Adding zero copies R3 into R6 and sets N and Z from it; C and V always come out false,
        // because base+0 never wraps and base^dest is zero. R0-R3 reach FUN_020CE064 unchanged.
        uint addBase_066 = ctx.R3;
        uint addOffset_066 = 0x00000000;
        uint addDest_066 = addBase_066 + addOffset_066;
        ctx.N = (int)addDest_066 < 0;
        ctx.Z = addDest_066 == 0;
        ctx.C = addDest_066 < addBase_066;
        ctx.V = ((((int)addBase_066 ^ (int)addDest_066) & ((int)addOffset_066 ^ (int)addDest_066)) < 0);
        ctx.R6 = addDest_066;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce064, true);
        // LR is set to the odd address just past the call, so a return through it keeps Thumb
        // state; that address minus one is the key given to PushActiveCall and TryResumeAt.
        ctx.R14 = 0x020ce0e5;
        PushActiveCall(0x020CE0E4);
        Funcs.FUN_020CE064(ctx);
        PopActiveCall();
        // If the callee is unwinding and this frame is not the resume point, the method returns at
        // once without restoring R4-R7 or SP, leaving the frame for the resumed run.
        if (IsUnwinding && !TryResumeAt(0x020CE0E4)) return;
        __pending_020CE0E4:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce0e0, 5, true);
        Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020ce15c);
        // FUN_0200FBC4 gets the local buffer at SP+4 in R0, the constant word in R1 and the R3
        // argument, kept in R6, in R2.
        ctx.R1 = 0x02112374;
        ctx.R0 = (ctx.R13 + 4);
        uint addReg_24 = ctx.R6;
        uint addRegSrc_24 = 0x00000000;
        uint addRegDst_24 = (addReg_24 + addRegSrc_24);
        ctx.N = (int)addRegDst_24 < 0;
        ctx.Z = addRegDst_24 == 0;
        ctx.C = addRegDst_24 < addReg_24;
        ctx.V = ((((int)addReg_24 ^ (int)addRegDst_24) & ((int)addRegSrc_24 ^ (int)addRegDst_24)) < 0);
        ctx.R2 = addRegDst_24;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200fbc4, true);
        ctx.R14 = 0x020ce0ef;
        PushActiveCall(0x020CE0EE);
        Funcs.FUN_0200FBC4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE0EE)) return;
        __pending_020CE0EE:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce0e0, 4, true);
        // FUN_0202D504 is called on the same buffer with R1 = 0, and its R0 result chooses the
        // branch below.
        ctx.R0 = (ctx.R13 + 4);
        uint movDst_0 = 0x00000000;
        ctx.N = (int)movDst_0 < 0;
        ctx.Z = movDst_0 == 0;
        ctx.R1 = movDst_0;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202d504, true);
        ctx.R14 = 0x020ce0f7;
        PushActiveCall(0x020CE0F6);
        Funcs.FUN_0202D504(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE0F6)) return;
        __pending_020CE0F6:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce0e0, 2, true);
        // A zero result skips all three field writes and the three buffer calls and goes to the
        // single FUN_0206BA94 call at __block_020CE150.
        ctx.Z = (ctx.R0 == 0x00000000);
        if (ctx.Z) {
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce150, true);
            goto __block_020CE150;
        }
        // The fetch costs of the whole non-zero block are charged up front, before any of its
        // work.
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce0e0, 3, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce100, 16, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce120, 12, true);
        // R1 becomes R7 + R6 * 0x1C with 32-bit wrap; for R6 = 2 and R7 = 0x02200000 that gives
        // 0x02200038.
        ctx.R0 = 0x0000001c;
        ctx.R1 = ctx.R6;
        uint mulProd_84 = (ctx.R0 * ctx.R1);
        ctx.R1 = mulProd_84;
        ctx.R0 = 0x00000000;
        // Each field is the sign-extended halfword at R4+0, +2 or +4 plus the one at R1+4, +6 or
        // +8, stored at R5+0xC2, +0xC4 or +0xC6. For example 0xFFFD (-3) plus 5 stores 2, and
        // Write16 keeps only the low 16 bits of any larger sum.
        ctx.R3 = SignedHalfword(ctx.R4 + ctx.R0);
        ctx.R1 = (ctx.R7 + ctx.R1);
        ctx.R0 = 0x00000004;
        ctx.R2 = SignedHalfword(ctx.R1 + ctx.R0);
        uint addReg_94 = ctx.R3;
        uint addRegSrc_94 = ctx.R2;
        uint addRegDst_94 = (addReg_94 + addRegSrc_94);
        ctx.R3 = addRegDst_94;
        ctx.R2 = ctx.R5;
        ctx.R2 = (ctx.R2 + 0x000000c2);
        Memory.Write16(ctx.R2, (ushort)ctx.R3);
        ctx.R2 = 0x00000002;
        ctx.R3 = SignedHalfword(ctx.R4 + ctx.R2);
        ctx.R2 = 0x00000006;
        ctx.R2 = SignedHalfword(ctx.R1 + ctx.R2);
        uint addReg_108 = ctx.R3;
        uint addRegSrc_108 = ctx.R2;
        uint addRegDst_108 = (addReg_108 + addRegSrc_108);
        ctx.R3 = addRegDst_108;
        ctx.R2 = ctx.R5;
        ctx.R2 = (ctx.R2 + 0x000000c4);
        Memory.Write16(ctx.R2, (ushort)ctx.R3);
        // R0 still holds 4 from the first field, so this reads the halfword at R4+4 for the third
        // sum.
        ctx.R2 = SignedHalfword(ctx.R4 + ctx.R0);
        ctx.R0 = 0x00000008;
        ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
        uint addReg_122 = ctx.R2;
        uint addRegSrc_122 = ctx.R0;
        uint addRegDst_122 = (addReg_122 + addRegSrc_122);
        ctx.R1 = addRegDst_122;
        ctx.R0 = ctx.R5;
        uint addBase_62 = ctx.R0;
        uint addOffset_62 = 0x000000c6;
        uint addDest_62 = addBase_62 + addOffset_62;
        ctx.C = addDest_62 < addBase_62;
        ctx.V = ((((int)addBase_62 ^ (int)addDest_62) & ((int)addOffset_62 ^ (int)addDest_62)) < 0);
        ctx.R0 = addDest_62;
        Memory.Write16(ctx.R0, (ushort)ctx.R1);
        // FUN_0202D5E8 is called with the buffer and R1 = 0; its result goes to SP+0, and SP
        // itself is then passed to FUN_02023278 with R1 = 0.
        ctx.R0 = (ctx.R13 + 4);
        uint movDst_144 = 0x00000000;
        ctx.N = (int)movDst_144 < 0;
        ctx.Z = movDst_144 == 0;
        ctx.R1 = movDst_144;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202d5e8, true);
        ctx.R14 = 0x020ce139;
        PushActiveCall(0x020CE138);
        Funcs.FUN_0202D5E8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE138)) return;
        __pending_020CE138:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce120, 4, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce140, 1, true);
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R0 = ctx.R13;
        uint movDst_154 = 0x00000000;
        ctx.N = (int)movDst_154 < 0;
        ctx.Z = movDst_154 == 0;
        ctx.R1 = movDst_154;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02023278, true);
        ctx.R14 = 0x020ce143;
        PushActiveCall(0x020CE142);
        Funcs.FUN_02023278(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE142)) return;
        __pending_020CE142:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce140, 6, true);
        // FUN_020CE088 receives R0 = the first argument, R1 = the FUN_02023278 result, and R2 = R3
        // = 0.
        ctx.R1 = ctx.R0;
        uint addReg_164 = ctx.R5;
        uint addRegSrc_164 = 0x00000000;
        uint addRegDst_164 = (addReg_164 + addRegSrc_164);
        ctx.C = addRegDst_164 < addReg_164;
        ctx.V = ((((int)addReg_164 ^ (int)addRegDst_164) & ((int)addRegSrc_164 ^ (int)addRegDst_164)) < 0);
        ctx.R0 = addRegDst_164;
        ctx.R2 = 0x00000000;
        uint movDst_170 = 0x00000000;
        ctx.N = (int)movDst_170 < 0;
        ctx.Z = movDst_170 == 0;
        ctx.R3 = movDst_170;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce088, true);
        ctx.R14 = 0x020ce14f;
        PushActiveCall(0x020CE14E);
        Funcs.FUN_020CE088(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE14E)) return;
        __pending_020CE14E:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce140, 1, true);
        // This path jumps over the FUN_0206BA94 call to the epilogue, so each branch makes exactly
        // one of the two final calls.
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce156, true);
        goto __pending_020CE156;
        __block_020CE150:
        __pending_020CE150:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce140, 3, true);
        // This is reached when FUN_0202D504 returned zero, or by a matching resume or internal
        // jump; FUN_0206BA94 gets the first argument in R0.
        uint addReg_184 = ctx.R5;
        uint addRegSrc_184 = 0x00000000;
        uint addRegDst_184 = (addReg_184 + addRegSrc_184);
        ctx.N = (int)addRegDst_184 < 0;
        ctx.Z = addRegDst_184 == 0;
        ctx.C = addRegDst_184 < addReg_184;
        ctx.V = ((((int)addReg_184 ^ (int)addRegDst_184) & ((int)addRegSrc_184 ^ (int)addRegDst_184)) < 0);
        ctx.R0 = addRegDst_184;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0206ba94, true);
        ctx.R14 = 0x020ce157;
        PushActiveCall(0x020CE156);
        Funcs.FUN_0206BA94(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE156)) return;
        __pending_020CE156:
        Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020ce140, 2, true);
        // The 0x44 locals are released, R4-R7 and the saved LR are reloaded from the five pushed
        // words, and the last 0x14 is dropped so SP equals its entry value.
        ctx.R13 = (ctx.R13 + 0x44);
        uint psp_11_0 = ctx.R13;
        ctx.R4 = Memory.Read32(psp_11_0);
        ctx.R5 = Memory.Read32(psp_11_0 + 4);
        ctx.R6 = Memory.Read32(psp_11_0 + 8);
        ctx.R7 = Memory.Read32(psp_11_0 + 12);
        uint pclh_0_0 = Memory.Read32(psp_11_0 + 16);
        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(psp_11_0, 5, false);
        ctx.R13 = (ctx.R13 + 0x14);
        // JumpCycles charges the return in Thumb or ARM state according to bit 0 of the popped LR.
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(pclh_0_0, (pclh_0_0 & 1u) != 0);
        // A popped LR equal to the entry LR is a plain return, and the two internal targets go to
        // their labels. Any other address from 0x020CE0D6 up to 0x020CE160 raises JumpError, and
        // everything else goes through IndirectJump and then TailJump toward @return.
        if ((pclh_0_0 & ~1u) == @return) goto __return;
        if ((pclh_0_0 & ~1u) == 0x020CE150) goto __block_020CE150;
        if ((pclh_0_0 & ~1u) == 0x020CE156) goto __pending_020CE156;
        if ((pclh_0_0 & ~1u) >= 0x020CE0D6 && (pclh_0_0 & ~1u) < 0x020CE160) throw JumpError("FUN_020CE0D4", 0x020ce158, pclh_0_0);
        uint pclh_0_1 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, pclh_0_0); LibRecomp.ARM9.Recomp.TailJump(ctx, pclh_0_1, @return);
        __return:
        ;
        // Only bit 5 of CPSR, the Thumb bit, is replaced, and it takes bit 0 of the return address.
        // All other bits are kept.
        ctx.WriteCPSR(((ctx.CPSR & 0xffffffdf) | ((pclh_0_0 & 0x00000001) << 5)), 0xff);
    }

    }
        /// <summary>
        /// This follows the same flow as FUN_020CE0D4 with two differences: the table index comes
        /// from the caller's first stacked argument, and FUN_0200FBC4 gets the larger of R3 and the
        /// word at 0x0211218C+12 instead of R3.
        /// </summary>
        public static void FUN_020CE160(RecompContext ctx)
        {
            NoteEntry(0x020ce160);
    {
        uint @return = (ctx.R14 & ~1u);
        // 0x020CE176 is both a resume key and the join point after the compare below, so resuming
        // there re-runs the call to FUN_020CE064.
        if (HasPendingResume) {
            if (TakePendingResume(0x020CE176)) goto __pending_020CE176;
            if (TakePendingResume(0x020CE17C)) goto __pending_020CE17C;
            if (TakePendingResume(0x020CE188)) goto __pending_020CE188;
            if (TakePendingResume(0x020CE192)) goto __pending_020CE192;
            if (TakePendingResume(0x020CE1D2)) goto __pending_020CE1D2;
            if (TakePendingResume(0x020CE1DC)) goto __pending_020CE1DC;
            if (TakePendingResume(0x020CE1E8)) goto __pending_020CE1E8;
            if (TakePendingResume(0x020CE1EA)) goto __pending_020CE1EA;
            if (TakePendingResume(0x020CE1F0)) goto __pending_020CE1F0;
        }
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce160, 10, true);
        NoteBlock(ctx, 0x020ce160);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020ce160);
        uint psp_4 = ctx.R13 - 0x14;
        Memory.Write32(psp_4, ctx.R4);
        Memory.Write32(psp_4 +  4, ctx.R5);
        Memory.Write32(psp_4 +  8, ctx.R6);
        Memory.Write32(psp_4 + 12, ctx.R7);
        Memory.Write32(psp_4 + 16, ctx.R14);
        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(psp_4, 5, true);
        ctx.R13 = (ctx.R13 - 0x14);
        ctx.R13 = (ctx.R13 - 0x44);
        // R5 keeps the destination base, R4 the halfword base and R6 the table base across all
        // calls; R3 reaches FUN_020CE064 as received.
        ctx.R5 = ctx.R0;
        Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020ce1f4);
        ctx.R0 = 0x0211218c;
        ctx.R4 = ctx.R1;
        // R7 and R0 both load the word at 0x0211218C+12; R7 keeps it only if it is signed-greater
        // than R3, otherwise R7 = R3. For a word of 5 and R3 = 3, R7 stays 5; for a word of 2 it
        // becomes 3.
        ctx.R7 = Word(ctx.R0 + 12);
        ctx.R0 = Word(ctx.R0 + 12);
        ctx.R6 = ctx.R2;
        uint cmpReg_34 = ctx.R0;
        uint cmpRegSrc_34 = ctx.R3;
        uint cmpRegDst_34 = (cmpReg_34 - cmpRegSrc_34);
        ctx.N = (int)cmpRegDst_34 < 0;
        ctx.Z = cmpRegDst_34 == 0;
        ctx.V = ((((int)cmpReg_34 ^ (int)cmpRegSrc_34) & ((int)cmpReg_34 ^ (int)cmpRegDst_34)) < 0);
        // !Z && N == V is the signed greater-than test on R0 - R3; equal values take the else
        // branch, where R7 = R3 gives the same number.
        if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce176, true);
            goto __pending_020CE176;
        } else {
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce160, 1, true);
            ctx.R7 = ctx.R3;
        }
        __pending_020CE176:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce160, 3, true);
        uint addBase_6 = ctx.R5;
        uint addOffset_6 = 0x00000000;
        uint addDest_6 = addBase_6 + addOffset_6;
        ctx.N = (int)addDest_6 < 0;
        ctx.Z = addDest_6 == 0;
        ctx.C = addDest_6 < addBase_6;
        ctx.V = ((((int)addBase_6 ^ (int)addDest_6) & ((int)addOffset_6 ^ (int)addDest_6)) < 0);
        ctx.R0 = addDest_6;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce064, true);
        ctx.R14 = 0x020ce17d;
        PushActiveCall(0x020CE17C);
        Funcs.FUN_020CE064(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE17C)) return;
        __pending_020CE17C:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce160, 2, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce180, 4, true);
        Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020ce1f8);
        ctx.R1 = 0x021123dc;
        // SP+88 is entry SP+0 (0x44 + 0x14 = 0x58 = 88), the caller's first stacked argument; it
        // goes to FUN_0200FBC4 in R3 and is read again below as the table index.
        ctx.R3 = Word(ctx.R13 + 88);
        ctx.R0 = (ctx.R13 + 4);
        uint addReg_62 = ctx.R7;
        uint addRegSrc_62 = 0x00000000;
        uint addRegDst_62 = (addReg_62 + addRegSrc_62);
        ctx.N = (int)addRegDst_62 < 0;
        ctx.Z = addRegDst_62 == 0;
        ctx.C = addRegDst_62 < addReg_62;
        ctx.V = ((((int)addReg_62 ^ (int)addRegDst_62) & ((int)addRegSrc_62 ^ (int)addRegDst_62)) < 0);
        ctx.R2 = addRegDst_62;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200fbc4, true);
        ctx.R14 = 0x020ce189;
        PushActiveCall(0x020CE188);
        Funcs.FUN_0200FBC4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE188)) return;
        __pending_020CE188:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce180, 5, true);
        ctx.R0 = (ctx.R13 + 4);
        ctx.R1 = 0x00000000;
        // R7 becomes zero here and then serves as 0 for the offset R4+R7 and for the R1, R2 and R3
        // arguments of the later calls.
        uint movDst_72 = 0x00000000;
        ctx.N = (int)movDst_72 < 0;
        ctx.Z = movDst_72 == 0;
        ctx.R7 = movDst_72;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202d504, true);
        ctx.R14 = 0x020ce193;
        PushActiveCall(0x020CE192);
        Funcs.FUN_0202D504(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE192)) return;
        __pending_020CE192:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce180, 2, true);
        ctx.Z = (ctx.R0 == 0x00000000);
        // As in FUN_020CE0D4, a zero result skips the field writes and goes to the lone
        // FUN_0206BA94 call.
        if (ctx.Z) {
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce1ea, true);
            goto __pending_020CE1EA;
        }
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce180, 5, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1a0, 16, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1c0, 9, true);
        // The entry address is R6 + stacked argument * 0x1C, so an argument of 3 gives offset
        // 0x54; the three fields are then built as in FUN_020CE0D4.
        ctx.R1 = Word(ctx.R13 + 88);
        ctx.R0 = 0x0000001c;
        uint mulProd_102 = (ctx.R1 * ctx.R0);
        ctx.R0 = mulProd_102;
        ctx.R2 = (ctx.R6 + ctx.R0);
        ctx.R0 = 0x00000004;
        ctx.R1 = SignedHalfword(ctx.R4 + ctx.R7);
        ctx.R3 = SignedHalfword(ctx.R2 + ctx.R0);
        uint addReg_120 = ctx.R1;
        uint addRegSrc_120 = ctx.R3;
        uint addRegDst_120 = (addReg_120 + addRegSrc_120);
        ctx.R3 = addRegDst_120;
        ctx.R1 = ctx.R5;
        ctx.R1 = (ctx.R1 + 0x000000c2);
        Memory.Write16(ctx.R1, (ushort)ctx.R3);
        ctx.R1 = 0x00000002;
        ctx.R3 = 0x00000006;
        ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
        ctx.R3 = SignedHalfword(ctx.R2 + ctx.R3);
        uint addReg_134 = ctx.R1;
        uint addRegSrc_134 = ctx.R3;
        uint addRegDst_134 = (addReg_134 + addRegSrc_134);
        ctx.R3 = addRegDst_134;
        ctx.R1 = ctx.R5;
        ctx.R1 = (ctx.R1 + 0x000000c4);
        Memory.Write16(ctx.R1, (ushort)ctx.R3);
        // R0 still holds 4, so this reads the halfword at R4+4 for the third field.
        ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
        ctx.R0 = 0x00000008;
        ctx.R0 = SignedHalfword(ctx.R2 + ctx.R0);
        uint addReg_148 = ctx.R1;
        uint addRegSrc_148 = ctx.R0;
        uint addRegDst_148 = (addReg_148 + addRegSrc_148);
        ctx.R1 = addRegDst_148;
        ctx.R0 = ctx.R5;
        ctx.R0 = (ctx.R0 + 0x000000c6);
        Memory.Write16(ctx.R0, (ushort)ctx.R1);
        ctx.R0 = (ctx.R13 + 4);
        uint addReg_170 = ctx.R7;
        uint addRegSrc_170 = 0x00000000;
        uint addRegDst_170 = (addReg_170 + addRegSrc_170);
        ctx.N = (int)addRegDst_170 < 0;
        ctx.Z = addRegDst_170 == 0;
        ctx.C = addRegDst_170 < addReg_170;
        ctx.V = ((((int)addReg_170 ^ (int)addRegDst_170) & ((int)addRegSrc_170 ^ (int)addRegDst_170)) < 0);
        ctx.R1 = addRegDst_170;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202d5e8, true);
        ctx.R14 = 0x020ce1d3;
        PushActiveCall(0x020CE1D2);
        Funcs.FUN_0202D5E8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE1D2)) return;
        __pending_020CE1D2:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1c0, 5, true);
        // The FUN_0202D5E8 result is stored in the word at SP+0, and that word's address goes to
        // FUN_02023278 with R1 = R7 = 0.
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R0 = ctx.R13;
        uint addReg_208 = ctx.R7;
        uint addRegSrc_208 = 0x00000000;
        uint addRegDst_208 = (addReg_208 + addRegSrc_208);
        ctx.N = (int)addRegDst_208 < 0;
        ctx.Z = addRegDst_208 == 0;
        ctx.C = addRegDst_208 < addReg_208;
        ctx.V = ((((int)addReg_208 ^ (int)addRegDst_208) & ((int)addRegSrc_208 ^ (int)addRegDst_208)) < 0);
        ctx.R1 = addRegDst_208;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02023278, true);
        ctx.R14 = 0x020ce1dd;
        PushActiveCall(0x020CE1DC);
        Funcs.FUN_02023278(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE1DC)) return;
        __pending_020CE1DC:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1c0, 2, true);
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1e0, 4, true);
        // FUN_020CE088 receives R0 = the first argument, R1 = the FUN_02023278 result, and R2 = R3
        // = 0 taken from R7.
        ctx.R1 = ctx.R0;
        ctx.R0 = ctx.R5;
        ctx.R2 = ctx.R7;
        uint addReg_216 = ctx.R7;
        uint addRegSrc_216 = 0x00000000;
        uint addRegDst_216 = (addReg_216 + addRegSrc_216);
        ctx.N = (int)addRegDst_216 < 0;
        ctx.Z = addRegDst_216 == 0;
        ctx.C = addRegDst_216 < addReg_216;
        ctx.V = ((((int)addReg_216 ^ (int)addRegDst_216) & ((int)addRegSrc_216 ^ (int)addRegDst_216)) < 0);
        ctx.R3 = addRegDst_216;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce088, true);
        ctx.R14 = 0x020ce1e9;
        PushActiveCall(0x020CE1E8);
        Funcs.FUN_020CE088(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE1E8)) return;
        __pending_020CE1E8:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1e0, 1, true);
        // This skips the FUN_0206BA94 call, so the non-zero path ends with FUN_020CE088 alone.
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ce1f0, true);
        goto __pending_020CE1F0;
        __pending_020CE1EA:
        Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020ce1e0, 3, true);
        uint addBase_226 = ctx.R5;
        uint addOffset_226 = 0x00000000;
        uint addDest_226 = addBase_226 + addOffset_226;
        ctx.N = (int)addDest_226 < 0;
        ctx.Z = addDest_226 == 0;
        ctx.C = addDest_226 < addBase_226;
        ctx.V = ((((int)addBase_226 ^ (int)addDest_226) & ((int)addOffset_226 ^ (int)addDest_226)) < 0);
        ctx.R0 = addDest_226;
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0206ba94, true);
        ctx.R14 = 0x020ce1f1;
        PushActiveCall(0x020CE1F0);
        Funcs.FUN_0206BA94(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020CE1F0)) return;
        __pending_020CE1F0:
        Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020ce1e0, 2, true);
        // Adding back 0x44 and then 0x14 returns SP to its entry value, with R4-R7 and the saved
        // LR reloaded in between.
        ctx.R13 = (ctx.R13 + 0x44);
        uint psp_51_0 = ctx.R13;
        ctx.R4 = Memory.Read32(psp_51_0);
        ctx.R5 = Memory.Read32(psp_51_0 + 4);
        ctx.R6 = Memory.Read32(psp_51_0 + 8);
        ctx.R7 = Memory.Read32(psp_51_0 + 12);
        uint pclh_52_0 = Memory.Read32(psp_51_0 + 16);
        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(psp_51_0, 5, false);
        ctx.R13 = (ctx.R13 + 0x14);
        Scheduler.Cycles += (long)CPUTiming.JumpCycles(pclh_52_0, (pclh_52_0 & 1u) != 0);
        // Besides the plain return, popped targets 0x020CE176, 0x020CE1EA and 0x020CE1F0 re-enter
        // this routine. Other addresses from 0x020CE162 up to 0x020CE1FC raise JumpError, and
        // anything else becomes an indirect jump plus a tail jump.
        if ((pclh_52_0 & ~1u) == @return) goto __return;
        if ((pclh_52_0 & ~1u) == 0x020CE176) goto __pending_020CE176;
        if ((pclh_52_0 & ~1u) == 0x020CE1EA) goto __pending_020CE1EA;
        if ((pclh_52_0 & ~1u) == 0x020CE1F0) goto __pending_020CE1F0;
        if ((pclh_52_0 & ~1u) >= 0x020CE162 && (pclh_52_0 & ~1u) < 0x020CE1FC) throw JumpError("FUN_020CE160", 0x020ce1f2, pclh_52_0);
        uint pclh_52_1 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, pclh_52_0); LibRecomp.ARM9.Recomp.TailJump(ctx, pclh_52_1, @return);
        __return:
        ;
        // CPSR bit 5 is set from bit 0 of the return address, and the mask 0xFFFFFFDF leaves every
        // other bit unchanged.
        ctx.WriteCPSR(((ctx.CPSR & 0xffffffdf) | ((pclh_52_0 & 0x00000001) << 5)), 0xff);
    }

    }
    }
}
