/*
 * Inverts a 3×3 matrix of 20.12 fixed-point words. R0 points to nine row-major words at offsets
 * 0–32, and R1 points to the nine-word destination. The determinant comes from a top-row expansion
 * over three rounded 2×2 minors. If it is zero, R0 returns -1 and nothing is written. Otherwise
 * the code calls FUN_01FF8F58, computes the remaining minors, calls FUN_01FF8F2C, and multiplies
 * each adjugate entry (cofactors transposed, with alternating signs) by the R0 that call leaves,
 * returning 0. When source and destination are equal, results are built in a stack buffer and
 * handed to FUN_01FF987C, because the source is still read after most entries are stored.
 */
using NTRModern.ARM9;
using System.Diagnostics.CodeAnalysis;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_01FF8168(RecompContext ctx)
        {
            // Records entry for the runtime. If a suspended call chain is being resumed, control
            // jumps straight to the label just after the call that was in progress; the three
            // addresses are the return points of the three calls below.
            Recomp.NoteEntry(0x1FF8168U);
            // The caller's return address with the Thumb bit cleared. Both epilogues compare the
            // popped return address against it to tell an ordinary return from a jump elsewhere.
            uint func_entry = (ctx.R14 & ~1U);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x01FF8258U)) goto L_01FF8258;
                if (Recomp.TakePendingResume(0x01FF8314U)) goto L_01FF8314;
                if (Recomp.TakePendingResume(0x01FF8440U)) goto L_01FF8440;
            }
            // Charges this block's cycle cost up front and services any scheduler events now due
            // before the body runs.
            Scheduler.Cycles += 59;
            Recomp.NoteBlock(ctx, 0x1FF8168U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x1FF8168U);
            uint SP = ctx.R13;
            // STMDB of R3–R11 and LR: ten words, 40 bytes below SP, lowest register at the lowest
            // address, matching the LDMIA order in both epilogues.
            uint esp_stmdb = SP - 40;
            Write32(esp_stmdb, ctx.R3);
            Write32(esp_stmdb + 4, ctx.R4);
            Write32(esp_stmdb + 8, ctx.R5);
            Write32(esp_stmdb + 12, ctx.R6);
            Write32(esp_stmdb + 16, ctx.R7);
            Write32(esp_stmdb + 20, ctx.R8);
            Write32(esp_stmdb + 24, ctx.R9);
            Write32(esp_stmdb + 28, ctx.R10);
            Write32(esp_stmdb + 32, ctx.R11);
            Write32(esp_stmdb + 36, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(esp_stmdb, 10, true);
            ctx.R13 = SP - 40;
            // Sets up an 80-byte local frame: [SP] holds the destination pointer, SP+4..12 hold
            // sign words of three minors, SP+16..40 hold spilled products, and SP+44..79 hold a
            // nine-word scratch matrix.
            ctx.R13 -= 80;
            ctx.R10 = ctx.R0;
            ctx.R0 = Word(ctx.R10 + 20);
            ctx.R3 = Word(ctx.R10 + 24);
            ctx.R2 = Word(ctx.R10 + 12);
            ctx.R6 = Word(ctx.R10 + 32);
            // Chooses the destination. When source and destination are equal (Z set), results go
            // to the scratch matrix at SP+44; otherwise they go straight to R1. The original R1 is
            // kept at [SP] for the final call.
            ctx.R9 = ctx.R13 + 44;
            uint R13_sub = ctx.R10 - ctx.R1;
            ctx.Z = R13_sub == 0;
            Write32(ctx.R13, ctx.R1);
            if (!ctx.Z) ctx.R9 = ctx.R1;
            // Signed 32×32→64 multiplies (SMULL) with the result split into low and high words;
            // here d*i from offsets 12 and 32, and f*g below.
            ulong dst10835 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R6));
            ctx.R11 = (uint)(dst10835);
            ctx.R8 = (uint)((ulong)(dst10835) >> 32);
            ulong dst10840 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R3));
            ctx.R7 = (uint)(dst10840);
            ctx.R1 = (uint)((ulong)(dst10840) >> 32);
            uint R11_sub = ctx.R11;
            uint R7_sub = ctx.R7;
            // 64-bit subtraction d*i − f*g: the low words subtract, and the borrow (C clear) is
            // taken from the high words.
            uint sub10831 = R11_sub - R7_sub;
            ctx.C = R11_sub >= R7_sub;
            ctx.R7 = sub10831;
            ctx.R12 = ctx.R8 - ctx.R1 - (uint)(!ctx.C ? 1 : 0);
            ctx.R4 = Word(ctx.R10 + 16);
            ctx.R5 = Word(ctx.R10 + 28);
            uint R7_p1IP_op = ctx.R7;
            // Adding 2048, half of 4096, before the 12-bit shift rounds to nearest instead of
            // truncating. For example, a product of 6144 becomes (6144+2048)>>12 = 2 rather than
            // 1. The carry out is added into the high word below.
            uint dst10861 = 2048;
            uint add10861 = R7_p1IP_op + dst10861;
            ctx.C = add10861 < R7_p1IP_op;
            ctx.R1 = add10861;
            ulong dst10883 = (ulong)((long)((int)ctx.R4)
                          * (long)((int)ctx.R6));
            ctx.R11 = (uint)(dst10883);
            ctx.R8 = (uint)((ulong)(dst10883) >> 32);
            ulong dst10888 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R5));
            ctx.R7 = (uint)(dst10888);
            ctx.R6 = (uint)((ulong)(dst10888) >> 32);
            ctx.R0 = ctx.R12 + (uint)(ctx.C ? 1 : 0);
            uint R11_sub252 = ctx.R11;
            uint R7_sub252 = ctx.R7;
            uint sub10864 = R11_sub252 - R7_sub252;
            ctx.C = R11_sub252 >= R7_sub252;
            ctx.R7 = sub10864;
            ctx.R6 = ctx.R8 - ctx.R6 - (uint)(!ctx.C ? 1 : 0);
            // Shifts the 64-bit value right by 12 and keeps 32 bits: low>>12 joined with high<<20.
            // A value with low 0 and high 1 (2^32) gives 1<<20 = 0x100000. R8 is now the minor d*i
            // − f*g, back in 20.12.
            ctx.R8 = ctx.R1 >> 12;
            ctx.R8 = ctx.R8 | (ctx.R0 << 20);
            ulong dst10898 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R5));
            ctx.R1 = (uint)(dst10898);
            ctx.R0 = (uint)((ulong)(dst10898) >> 32);
            uint R7_p1IP_op257 = ctx.R7;
            uint dst10902 = 2048;
            uint add10902 = R7_p1IP_op257 + dst10902;
            ctx.C = add10902 < R7_p1IP_op257;
            ctx.R7 = add10902;
            ulong dst10905 = (ulong)((long)((int)ctx.R4)
                          * (long)((int)ctx.R3));
            ctx.R5 = (uint)(dst10905);
            ctx.R3 = (uint)((ulong)(dst10905) >> 32);
            ctx.R2 = ctx.R6 + (uint)(ctx.C ? 1 : 0);
            // R7 becomes the minor e*i − f*h, rounded the same way.
            ctx.R7 = ctx.R7 >> 12;
            ctx.R7 = ctx.R7 | (ctx.R2 << 20);
            uint R1_sub287 = ctx.R1;
            uint R5_sub287 = ctx.R5;
            uint sub10908 = R1_sub287 - R5_sub287;
            ctx.C = R1_sub287 >= R5_sub287;
            ctx.R1 = sub10908;
            ctx.R5 = ctx.R0 - ctx.R3 - (uint)(!ctx.C ? 1 : 0);
            ctx.R2 = Word(ctx.R10);
            uint R1_p1IP_op = ctx.R1;
            uint dst10914 = 2048;
            uint add10914 = R1_p1IP_op + dst10914;
            ctx.C = add10914 < R1_p1IP_op;
            ctx.R6 = add10914;
            ctx.R11 = Word(ctx.R10 + 4);
            // a*(e*i−f*h) and b*(d*i−f*g) are formed here and subtracted as 64-bit values: the
            // first two terms of the determinant's top-row expansion.
            ulong dst10931 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R7));
            ctx.R4 = (uint)(dst10931);
            ctx.R3 = (uint)((ulong)(dst10931) >> 32);
            ulong dst10936 = (ulong)((long)((int)ctx.R11)
                          * (long)((int)ctx.R8));
            ctx.R1 = (uint)(dst10936);
            ctx.R0 = (uint)((ulong)(dst10936) >> 32);
            ctx.R2 = ctx.R5 + (uint)(ctx.C ? 1 : 0);
            // R6 becomes the minor d*h − e*g, rounded the same way.
            ctx.R6 = ctx.R6 >> 12;
            ctx.R6 = ctx.R6 | (ctx.R2 << 20);
            uint R4_sub317 = ctx.R4;
            uint R1_sub317 = ctx.R1;
            uint sub10939 = R4_sub317 - R1_sub317;
            ctx.C = R4_sub317 >= R1_sub317;
            ctx.R2 = sub10939;
            ctx.R1 = Word(ctx.R10 + 8);
            ctx.R0 = ctx.R3 - ctx.R0 - (uint)(!ctx.C ? 1 : 0);
            // SMLAL adds c*(d*h−e*g) into the 64-bit total, completing the determinant before the
            // same round-and-shift.
            ulong dst10942 = (ulong)((long)((int)ctx.R1)
                          * (long)((int)ctx.R6)) + ((ulong)ctx.R0 << 32 | (ulong)ctx.R2);
            ctx.R2 = (uint)(dst10942);
            ctx.R0 = (uint)((ulong)(dst10942) >> 32);
            uint R2_p1IP_op = ctx.R2;
            uint dst10945 = 2048;
            uint add10945 = R2_p1IP_op + dst10945;
            ctx.C = add10945 < R2_p1IP_op;
            ctx.V = (int)((R2_p1IP_op ^ add10945) & (dst10945 ^ add10945)) < 0;
            ctx.R1 = add10945;
            ctx.R2 = ctx.R0 + (uint)(ctx.C ? 1 : 0);
            ctx.R0 = ctx.R1 >> 12;
            // Spills the sign words (0 or all ones) of the three minors for the signed 64-bit
            // multiplies after the second call. R6, R7 and R8 themselves are read again after both
            // calls without being reloaded.
            ctx.R1 = (uint)((int)ctx.R8 >> 31);
            Write32(ctx.R13 + 4, ctx.R1);
            ctx.R1 = (uint)((int)ctx.R7 >> 31);
            Write32(ctx.R13 + 8, ctx.R1);
            ctx.R1 = (uint)((int)ctx.R6 >> 31);
            Write32(ctx.R13 + 12, ctx.R1);
            // This is the determinant in 20.12. Flags come from the ORR with a shifted operand, so
            // C is bit 12 of the high word, the last bit shifted out by LSL #20.
            uint r15_2 = ctx.R0 | (ctx.R2 << 20);
            ctx.N = ((r15_2 & 0x80000000) != 0);
            ctx.Z = r15_2 == 0;
            ctx.C = (ctx.R2 & 4096) != 0;
            ctx.R0 = r15_2;
            ctx.R1 = 0;
            // Zero determinant: conditional instructions drop the 80-byte frame and set R0 to 0 −
            // 1 = 0xFFFFFFFF (−1), then pop and return. No output is written.
            if (ctx.Z) ctx.R13 = ctx.R13 + 80;
            if (ctx.Z) ctx.R0 = (ctx.R1 - 1);
            if (ctx.Z) {
                Scheduler.Cycles += 1;
                uint esp_ldmia = ctx.R13;
                ctx.R3 = Read32(esp_ldmia);
                ctx.R4 = Read32(esp_ldmia + 4);
                ctx.R5 = Read32(esp_ldmia + 8);
                ctx.R6 = Read32(esp_ldmia + 12);
                ctx.R7 = Read32(esp_ldmia + 16);
                ctx.R8 = Read32(esp_ldmia + 20);
                ctx.R9 = Read32(esp_ldmia + 24);
                ctx.R10 = Read32(esp_ldmia + 28);
                ctx.R11 = Read32(esp_ldmia + 32);
                var r15 = Read32(esp_ldmia + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(esp_ldmia, 10, false);
                ctx.R13 = esp_ldmia + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0);
                // A popped address other than the caller's return is treated as a jump. The known
                // resume label re-enters the success epilogue, any other address in this
                // function's body is an error, and anything else is dispatched indirectly, then
                // continued as a tail jump from the saved LR.
                if ((r15 & ~1U) != func_entry) {
                    if ((r15 & ~1U) == 0x1FF8440U) goto L_01FF8440;
                    // The unsigned subtraction makes addresses below 0x1FF816A wrap high, so only
                    // the 0x2E2-byte span starting at 0x1FF816A is caught.
                    if ((r15 & ~1U) - 0x1FF816AU < (0x1FF844AU - 0x1FF816AU + 2)) throw Recomp.JumpError("FUN_01FF8168", 0x1FF8168U + 232, r15);
                    var esp_r14_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r15);
                    Recomp.TailJump(ctx, esp_r14_1, func_entry);
                }
                // Bit 0 of the popped return address becomes the CPSR T bit (bit 5), selecting ARM
                // or Thumb state for the caller.
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((r15 & 1) << 5), 0xFF);
                return;
            }
            Scheduler.Cycles += 1;
            Scheduler.Cycles += 2;
            // Non-zero determinant: calls FUN_01FF8F58 with R0 = determinant and R1 = 0, recording
            // the return address in LR and on the active-call stack. If the runtime is unwinding
            // and this isn't the point to resume at, the function exits at once.
            ctx.R14 = 0x1FF8258U;
            Recomp.PushActiveCall(0x1FF8258U);
            Funcs.FUN_01FF8F58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x1FF8258U)) return;
            // Resume point after FUN_01FF8F58. Computes four more 2×2 minors from reloaded matrix
            // words, truncating (no +2048) when shifting back to 20.12.
            L_01FF8258:;
            Scheduler.Cycles += 48;
            ctx.R1 = Word(ctx.R10 + 8);
            ctx.R2 = Word(ctx.R10 + 28);
            ctx.R11 = Word(ctx.R10 + 16);
            ulong dst10754 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R1));
            ctx.R0 = (uint)(dst10754);
            ctx.R4 = (uint)((ulong)(dst10754) >> 32);
            ulong dst10759 = (ulong)((long)((int)ctx.R11)
                          * (long)((int)ctx.R1));
            ctx.R3 = (uint)(dst10759);
            ctx.R2 = (uint)((ulong)(dst10759) >> 32);
            ctx.R5 = Word(ctx.R10 + 24);
            // Products needed after further multiplies are parked in the frame: c*e at SP+20/24,
            // c*g at SP+28/32, i at SP+16, and the high word of c*d at SP+40.
            Write32(ctx.R13 + 24, ctx.R2);
            Write32(ctx.R13 + 20, ctx.R3);
            ulong dst10762 = (ulong)((long)((int)ctx.R5)
                          * (long)((int)ctx.R1));
            ctx.R3 = (uint)(dst10762);
            ctx.R2 = (uint)((ulong)(dst10762) >> 32);
            Write32(ctx.R13 + 32, ctx.R2);
            ctx.R2 = Word(ctx.R10 + 32);
            Write32(ctx.R13 + 28, ctx.R3);
            Write32(ctx.R13 + 16, ctx.R2);
            ctx.R5 = Word(ctx.R13 + 16);
            uint addr10775 = ctx.R10;
            // LDMIA loads a and b (offsets 0 and 4) as a two-word sequential read.
            ctx.R3 = Read32(addr10775);
            ctx.R14 = Read32(addr10775 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr10775, 2, false);
            ulong dst10778 = (ulong)((long)((int)ctx.R14)
                          * (long)((int)ctx.R5));
            ctx.R12 = (uint)(dst10778);
            ctx.R5 = (uint)((ulong)(dst10778) >> 32);
            uint R12_sub = ctx.R12;
            uint R0_sub = ctx.R0;
            uint sub10752 = R12_sub - R0_sub;
            ctx.C = R12_sub >= R0_sub;
            ctx.R0 = sub10752;
            ctx.R2 = Word(ctx.R10 + 12);
            ctx.R4 = ctx.R5 - ctx.R4 - (uint)(!ctx.C ? 1 : 0);
            ulong dst10800 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R1));
            ctx.R1 = (uint)(dst10800);
            ctx.R5 = (uint)((ulong)(dst10800) >> 32);
            Write32(ctx.R13 + 40, ctx.R5);
            // R5 becomes (b*i − c*h)>>12.
            ctx.R5 = ctx.R0 >> 12;
            ctx.R11 = Word(ctx.R10 + 20);
            ctx.R5 = ctx.R5 | (ctx.R4 << 20);
            ulong dst10805 = (ulong)((long)((int)ctx.R14)
                          * (long)((int)ctx.R11));
            ctx.R4 = (uint)(dst10805);
            ctx.R2 = (uint)((ulong)(dst10805) >> 32);
            ctx.R0 = Word(ctx.R13 + 20);
            uint R4_sub420 = ctx.R4;
            uint R0_sub420 = ctx.R0;
            uint sub10808 = R4_sub420 - R0_sub420;
            ctx.C = R4_sub420 >= R0_sub420;
            ctx.R4 = sub10808;
            ctx.R0 = Word(ctx.R13 + 24);
            ctx.R4 = ctx.R4 >> 12;
            ctx.R0 = ctx.R2 - ctx.R0 - (uint)(!ctx.C ? 1 : 0);
            // R4 becomes (b*f − c*e)>>12.
            ctx.R4 = ctx.R4 | (ctx.R0 << 20);
            ctx.R0 = Word(ctx.R13 + 16);
            ctx.R2 = Word(ctx.R13 + 28);
            ulong dst10826 = (ulong)((long)((int)ctx.R3)
                          * (long)((int)ctx.R0));
            ctx.R12 = (uint)(dst10826);
            ctx.R0 = (uint)((ulong)(dst10826) >> 32);
            uint R12_sub434 = ctx.R12;
            uint R2_sub434 = ctx.R2;
            uint sub10829 = R12_sub434 - R2_sub434;
            ctx.C = R12_sub434 >= R2_sub434;
            ctx.R2 = sub10829;
            ctx.R12 = Word(ctx.R13 + 32);
            ctx.R0 = ctx.R0 - ctx.R12 - (uint)(!ctx.C ? 1 : 0);
            ulong dst10862 = (ulong)((long)((int)ctx.R3)
                          * (long)((int)ctx.R11));
            ctx.R12 = (uint)(dst10862);
            ctx.R11 = (uint)((ulong)(dst10862) >> 32);
            ctx.R3 = Word(ctx.R13 + 40);
            uint R12_sub442 = ctx.R12;
            uint R1_sub442 = ctx.R1;
            uint sub10865 = R12_sub442 - R1_sub442;
            ctx.N = ((sub10865 & 0x80000000) != 0);
            ctx.Z = sub10865 == 0;
            ctx.C = R12_sub442 >= R1_sub442;
            ctx.V = (int)((R12_sub442 ^ R1_sub442) & (R12_sub442 ^ sub10865)) < 0;
            ctx.R1 = sub10865;
            ctx.R3 = ctx.R11 - ctx.R3 - (uint)(!ctx.C ? 1 : 0);
            ctx.R11 = ctx.R2 >> 12;
            // R11 becomes (a*i − c*g)>>12. The next value, (a*f − c*d)>>12, is left in R0 and also
            // stored at SP+36, which is read back after the call.
            ctx.R11 = ctx.R11 | (ctx.R0 << 20);
            ctx.R0 = ctx.R1 >> 12;
            ctx.R0 = ctx.R0 | (ctx.R3 << 20);
            Write32(ctx.R13 + 36, ctx.R0);
            Scheduler.Cycles += 2;
            // Second call. On return, R0 is the factor that every adjugate entry below is
            // multiplied by.
            ctx.R14 = 0x1FF8314U;
            Recomp.PushActiveCall(0x1FF8314U);
            Funcs.FUN_01FF8F2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x1FF8314U)) return;
            L_01FF8314:;
            // Resume point after FUN_01FF8F2C. Each entry is (R0 * minor)>>12, negated where the
            // cofactor sign is negative, stored through R9: [0]=e*i−f*h, [1]=−(b*i−c*h),
            // [2]=b*f−c*e, [3]=−(d*i−f*g), [4]=a*i−c*g, [5]=−(a*f−c*d), [6]=d*h−e*g,
            // [7]=−(a*h−b*g), [8]=a*e−b*d.
            Scheduler.Cycles += 73;
            ulong dst10492 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R5));
            ctx.R2 = (uint)(dst10492);
            ctx.R1 = (uint)((ulong)(dst10492) >> 32);
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | (ctx.R1 << 20);
            ctx.R14 = 0 - ctx.R2;
            ulong dst10497 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R4));
            ctx.R2 = (uint)(dst10497);
            ctx.R1 = (uint)((ulong)(dst10497) >> 32);
            ctx.R4 = ctx.R2 >> 12;
            ctx.R4 = ctx.R4 | (ctx.R1 << 20);
            ulong dst10502 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R11));
            ctx.R2 = (uint)(dst10502);
            ctx.R1 = (uint)((ulong)(dst10502) >> 32);
            ctx.R3 = ctx.R2 >> 12;
            ctx.R3 = ctx.R3 | (ctx.R1 << 20);
            ctx.R1 = Word(ctx.R13 + 36);
            // For R7, R8 and R6, a signed 64-bit product is built from UMULL and two MLAs. The
            // high word gets R0*sign(R7) and sign(R0)*R7 added; since each sign word is 0 or −1,
            // this subtracts the other operand exactly when a factor is negative, turning the
            // unsigned high word into the signed one.
            ulong dst10506 = (ulong)ctx.R0
                         * (ulong)ctx.R7;
            ctx.R11 = (uint)(dst10506);
            ctx.R5 = (uint)((ulong)(dst10506) >> 32);
            ulong dst10511 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R1));
            ctx.R2 = (uint)(dst10511);
            ctx.R1 = (uint)((ulong)(dst10511) >> 32);
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | (ctx.R1 << 20);
            ctx.R1 = Word(ctx.R13 + 8);
            // R12 is the sign word of the factor in R0, used by all three corrected multiplies.
            ctx.R12 = (uint)((int)ctx.R0 >> 31);
            uint mla10514 = ctx.R0 * ctx.R1 + ctx.R5;
            ctx.R5 = mla10514;
            uint mla10516 = ctx.R12 * ctx.R7 + ctx.R5;
            ctx.R5 = mla10516;
            ctx.R1 = ctx.R11 >> 12;
            ctx.R1 = ctx.R1 | (ctx.R5 << 20);
            // STMIA writes entries 0 and 1 together; entry 1 was negated into R14 above.
            uint esp_stmia_U1 = ctx.R9;
            Write32(esp_stmia_U1, ctx.R1);
            Write32(esp_stmia_U1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(esp_stmia_U1, 2, true);
            Write32(ctx.R9 + 8, ctx.R4);
            ctx.R1 = Word(ctx.R13 + 4);
            ulong dst10521 = (ulong)ctx.R0
                         * (ulong)ctx.R8;
            ctx.R5 = (uint)(dst10521);
            ctx.R4 = (uint)((ulong)(dst10521) >> 32);
            uint mla10523 = ctx.R0 * ctx.R1 + ctx.R4;
            ctx.R4 = mla10523;
            uint mla10525 = ctx.R12 * ctx.R8 + ctx.R4;
            ctx.R4 = mla10525;
            ctx.R1 = ctx.R5 >> 12;
            ctx.R1 = ctx.R1 | (ctx.R4 << 20);
            ctx.R1 = 0 - ctx.R1;
            Write32(ctx.R9 + 12, ctx.R1);
            ctx.R1 = Word(ctx.R13 + 12);
            ctx.R2 = 0 - ctx.R2;
            Write32(ctx.R9 + 16, ctx.R3);
            Write32(ctx.R9 + 20, ctx.R2);
            ulong dst10530 = (ulong)ctx.R0
                         * (ulong)ctx.R6;
            ctx.R3 = (uint)(dst10530);
            ctx.R2 = (uint)((ulong)(dst10530) >> 32);
            uint mla10532 = ctx.R0 * ctx.R1 + ctx.R2;
            ctx.R2 = mla10532;
            uint mla10534 = ctx.R12 * ctx.R6 + ctx.R2;
            ctx.R2 = mla10534;
            ctx.R1 = ctx.R3 >> 12;
            ctx.R1 = ctx.R1 | (ctx.R2 << 20);
            Write32(ctx.R9 + 24, ctx.R1);
            // The last two minors are computed only now, reading the source after entries 0–6 are
            // stored. This is why an in-place call must build its result in the scratch buffer.
            ctx.R3 = Word(ctx.R10);
            ctx.R1 = Word(ctx.R10 + 28);
            ctx.R2 = Word(ctx.R10 + 24);
            ulong dst10556 = (ulong)((long)((int)ctx.R3)
                          * (long)((int)ctx.R1));
            ctx.R5 = (uint)(dst10556);
            ctx.R4 = (uint)((ulong)(dst10556) >> 32);
            ctx.R1 = Word(ctx.R10 + 4);
            ulong dst10561 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R1));
            ctx.R3 = (uint)(dst10561);
            ctx.R1 = (uint)((ulong)(dst10561) >> 32);
            uint R5_sub552 = ctx.R5;
            uint R3_sub552 = ctx.R3;
            uint sub10564 = R5_sub552 - R3_sub552;
            ctx.C = R5_sub552 >= R3_sub552;
            ctx.R2 = sub10564;
            ctx.R1 = ctx.R4 - ctx.R1 - (uint)(!ctx.C ? 1 : 0);
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | (ctx.R1 << 20);
            ulong dst10581 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R2));
            ctx.R2 = (uint)(dst10581);
            ctx.R1 = (uint)((ulong)(dst10581) >> 32);
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | (ctx.R1 << 20);
            ctx.R1 = 0 - ctx.R2;
            Write32(ctx.R9 + 28, ctx.R1);
            ctx.R3 = Word(ctx.R10);
            ctx.R1 = Word(ctx.R10 + 16);
            ctx.R2 = Word(ctx.R10 + 12);
            ulong dst10604 = (ulong)((long)((int)ctx.R3)
                          * (long)((int)ctx.R1));
            ctx.R5 = (uint)(dst10604);
            ctx.R4 = (uint)((ulong)(dst10604) >> 32);
            ctx.R1 = Word(ctx.R10 + 4);
            ulong dst10609 = (ulong)((long)((int)ctx.R2)
                          * (long)((int)ctx.R1));
            ctx.R3 = (uint)(dst10609);
            ctx.R1 = (uint)((ulong)(dst10609) >> 32);
            uint R5_sub624 = ctx.R5;
            uint R3_sub624 = ctx.R3;
            uint sub10612 = R5_sub624 - R3_sub624;
            ctx.C = R5_sub624 >= R3_sub624;
            ctx.R2 = sub10612;
            ctx.R1 = ctx.R4 - ctx.R1 - (uint)(!ctx.C ? 1 : 0);
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | (ctx.R1 << 20);
            ulong dst10629 = (ulong)((long)((int)ctx.R0)
                          * (long)((int)ctx.R2));
            ctx.R2 = (uint)(dst10629);
            ctx.R1 = (uint)((ulong)(dst10629) >> 32);
            ctx.R0 = ctx.R2 >> 12;
            ctx.R0 = ctx.R0 | (ctx.R1 << 20);
            Write32(ctx.R9 + 32, ctx.R0);
            // If results went to the scratch buffer, FUN_01FF987C receives the scratch matrix in
            // R0 and the saved destination from [SP] in R1.
            ctx.R0 = ctx.R13 + 44;
            uint R9_sub = ctx.R9;
            uint R0_sub636 = ctx.R0;
            uint sub10633 = R9_sub - R0_sub636;
            ctx.N = ((sub10633 & 0x80000000) != 0);
            ctx.Z = sub10633 == 0;
            ctx.C = R9_sub >= R0_sub636;
            ctx.V = (int)((R9_sub ^ R0_sub636) & (R9_sub ^ sub10633)) < 0;
            // Results already went to the real destination: only the branch cost is charged, and
            // control falls into the epilogue.
            if (!ctx.Z) Scheduler.Cycles += 2;
            else {
                Scheduler.Cycles += 2;
                ctx.R1 = Word(ctx.R13);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x1FF8440U;
                Recomp.PushActiveCall(0x1FF8440U);
                Funcs.FUN_01FF987C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x1FF8440U)) return;
            }
            // Success epilogue, also the resume point after FUN_01FF987C. It sets R0 = 0, drops
            // the frame and pops the saved registers.
            L_01FF8440:;
            uint r15_4;
            // The loop lets a popped return address equal to this label re-run the epilogue with
            // continue.
            while (true) {
                    Scheduler.Cycles += 4;
                ctx.R0 = 0;
                ctx.R13 = ctx.R13 + 80;
                uint esp_ldmia156 = ctx.R13;
                ctx.R3 = Read32(esp_ldmia156);
                ctx.R4 = Read32(esp_ldmia156 + 4);
                ctx.R5 = Read32(esp_ldmia156 + 8);
                ctx.R6 = Read32(esp_ldmia156 + 12);
                ctx.R7 = Read32(esp_ldmia156 + 16);
                ctx.R8 = Read32(esp_ldmia156 + 20);
                ctx.R9 = Read32(esp_ldmia156 + 24);
                ctx.R10 = Read32(esp_ldmia156 + 28);
                ctx.R11 = Read32(esp_ldmia156 + 32);
                r15_4 = Read32(esp_ldmia156 + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(esp_ldmia156, 10, false);
                ctx.R13 = esp_ldmia156 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15_4, (r15_4 & 1) != 0);
                if ((r15_4 & ~1U) != func_entry) {
                    if ((r15_4 & ~1U) == 0x1FF8440U) continue;
                    if ((r15_4 & ~1U) - 0x1FF816AU < (0x1FF844AU - 0x1FF816AU + 2)) throw Recomp.JumpError("FUN_01FF8168", 0x1FF8168U + 736, r15_4);
                    var esp_r14_167 = ctx.R14;
                    Recomp.IndirectJump(ctx, r15_4);
                    Recomp.TailJump(ctx, esp_r14_167, func_entry);
                }
                break;
                }
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((r15_4 & 1) << 5), 0xFF);
            return;

        }
    }
}
