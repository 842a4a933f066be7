/*
 * Tests a flag in bit 0 of the halfword at offset 314 of an object passed in R0 and, when the flag
 * is clear, tries to set it. FUN_02029120 receives SP, the word at offset 292 and the object
 * address plus 244. The three words it leaves at SP are copied to SP+12, and each must have a
 * magnitude below 512; FUN_02027388 supplies the magnitudes of the second and third. Only then is
 * FUN_02029164 called twice and the flag set. R0 returns 1 if the flag reads as set at the end and
 * 0 otherwise, and each call can unwind and resume at the label after it.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {

        // Address range: 0x020272F8 - 0x02027388
        public static void FUN_020272F8(RecompContext ctx) {
            // function prolog
            NoteEntry(0x020272f8);
            // The caller's return target with the Thumb bit cleared, compared at the end with the
            // popped link value.
            uint return_address = ctx.R14 & 0xFFFFFFFEu;
            // On resume, control goes to the label after the recorded call and skips the push and
            // the local allocation, so the existing frame is reused.
            if (HasPendingResume) {
                if (TakePendingResume(0x02027318)) goto L0;
                if (TakePendingResume(0x0202732a)) goto L1;
                if (TakePendingResume(0x02027338)) goto L2;
                if (TakePendingResume(0x02027342)) goto L3;
                if (TakePendingResume(0x02027352)) goto L4;
                if (TakePendingResume(0x0202735c)) goto L5;
                if (TakePendingResume(0x0202736e)) goto L6;
                if (TakePendingResume(0x0202737e)) goto L7;
                if (TakePendingResume(0x02027380)) goto L8;
            }
            Scheduler.Cycles += FetchCycles(0x020272e0, (byte)4, true) + FetchCycles(0x02027300, (byte)4, true);
            NoteBlock(ctx, 0x020272f8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020272f8);
            // A 16-byte push of R3, R4, R5 and LR is followed by 24 bytes of locals. SP..SP+11
            // receive the first call's output and SP+12..SP+23 hold its copy.
            uint push_base = ctx.R13 - 16u;
            Write32(push_base, ctx.R3);
            Write32(push_base + 4u, ctx.R4);
            Write32(push_base + 8u, ctx.R5);
            Write32(push_base + 12u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(push_base, 4, true);
            ctx.R13 = push_base;
            ctx.R13 = ctx.R13 - 24;
            Scheduler.Cycles += ReadWordCycles(0x02027384);
            ctx.R1 = 314;
            ctx.R4 = ctx.R0;
            ctx.R0 = Halfword(ctx.R4 + ctx.R1);
            // Shifting left and then right by 31 keeps only bit 0. If that bit is already set, all
            // the work is skipped and the check at L6 returns 1.
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0202736e, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(0x02027300, (byte)8, true);
            // 314 − 22 = 292, so R1 gets the word at object+292; R0 points at the local buffer and
            // R2 at object+244.
            ctx.R1 = ctx.R1 - 22;
            ctx.R5 = ctx.R13;
            ctx.R2 = ctx.R4;
            ctx.R1 = Word(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R5;
            uint sum_r2 = ctx.R2 + 244u;
            ctx.N = (int)sum_r2 < 0;
            ctx.Z = sum_r2 == 0u;
            ctx.C = sum_r2 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ sum_r2) & (244u ^ sum_r2)) < 0;
            ctx.R2 = sum_r2;
            Scheduler.Cycles += JumpCycles(0x02029120, false);
            ctx.R14 = 0x02027319;
            PushActiveCall(0x02027318);
            Funcs.FUN_02029120(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02027318)) return;
        L0:
            Scheduler.Cycles += 1 + FetchCycles(0x02027300, (byte)4, true) + FetchCycles(0x02027320, (byte)4, true);
            // Copies the three words at SP into SP+12..SP+20, the first two as a pair and the
            // third singly; R5 is left at SP+8.
            uint load_base = ctx.R5;
            ctx.R0 = Read32(load_base);
            ctx.R1 = Read32(load_base + 4u);
            Scheduler.Cycles -= SequentialSaving(load_base, 2, false);
            ctx.R5 = load_base + 8u;
            ctx.R2 = ctx.R13 + 12u;
            uint store_base = ctx.R2;
            Write32(store_base, ctx.R0);
            Write32(store_base + 4u, ctx.R1);
            Scheduler.Cycles -= SequentialSaving(store_base, 2, true);
            ctx.R2 = store_base + 8u;
            ctx.R0 = Word(ctx.R5);
            Write32(ctx.R2, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12u);
            // The first word is made non-negative before the range check at L1, so −300 becomes
            // 300.
            ctx.N = (int)ctx.R0 < 0;
            ctx.V = false;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0202732a, true);
            }
            else {
                Scheduler.Cycles += FetchCycles(0x02027320, (byte)1, true);
                ctx.R0 = 0u - ctx.R0;
            }
        L1:
            Scheduler.Cycles += FetchCycles(0x02027320, (byte)4, true);
            // 2 << 8 = 512. The signed test (N == V means R0 ≥ 512) sends any component with a
            // magnitude of 512 or more to L6 without setting the flag.
            ctx.R5 = 2;
            ctx.R5 = ctx.R5 << 8;
            ctx.N = (int)(ctx.R0 - ctx.R5) < 0;
            ctx.Z = ctx.R0 == ctx.R5;
            ctx.C = ctx.R0 >= ctx.R5;
            ctx.V = (int)((ctx.R0 ^ ctx.R5) & (ctx.R0 ^ (ctx.R0 - ctx.R5))) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0202736e, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(0x02027320, (byte)3, true);
            // FUN_02027388 only changes R0 and the flags, so R5 still holds 512 afterwards. For
            // example, with words (300, −600, 10) the first passes, but the second gives 600 and
            // goes to L6.
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += JumpCycles(0x02027388, true);
            ctx.R14 = 0x02027339;
            PushActiveCall(0x02027338);
            Funcs.FUN_02027388(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02027338)) return;
        L2:
            Scheduler.Cycles += FetchCycles(0x02027320, (byte)2, true);
            ctx.N = (int)(ctx.R0 - ctx.R5) < 0;
            ctx.Z = ctx.R0 == ctx.R5;
            ctx.C = ctx.R0 >= ctx.R5;
            ctx.V = (int)((ctx.R0 ^ ctx.R5) & (ctx.R0 ^ (ctx.R0 - ctx.R5))) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0202736e, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(0x02027320, (byte)2, true) + FetchCycles(0x02027340, (byte)1, true);
            ctx.R0 = ctx.R13 + 20u;
            Scheduler.Cycles += JumpCycles(0x02027388, true);
            ctx.R14 = 0x02027343;
            PushActiveCall(0x02027342);
            Funcs.FUN_02027388(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02027342)) return;
        L3:
            Scheduler.Cycles += FetchCycles(0x02027340, (byte)2, true);
            // Only N and V are updated here, which is all the signed greater-or-equal test needs.
            ctx.N = (int)(ctx.R0 - ctx.R5) < 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R5) & (ctx.R0 ^ (ctx.R0 - ctx.R5))) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0202736e, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(0x02027340, (byte)6, true);
            ctx.R1 = ctx.R5;
            // 512 − 220 = 292 again. FUN_02029164 receives the word at object+292 and a pointer to
            // the copied words at SP+12.
            uint diff_r1 = ctx.R1 - 220u;
            ctx.N = (int)diff_r1 < 0;
            ctx.Z = diff_r1 == 0u;
            ctx.C = ctx.R1 >= 220u;
            ctx.V = (int)((ctx.R1 ^ 220u) & (ctx.R1 ^ diff_r1)) < 0;
            ctx.R1 = diff_r1;
            ctx.R1 = Word(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += JumpCycles(0x02029164, false);
            ctx.R14 = 0x02027353;
            PushActiveCall(0x02027352);
            Funcs.FUN_02029164(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02027352)) return;
        L4:
            Scheduler.Cycles += FetchCycles(0x02027340, (byte)5, true);
            // The first call's result becomes R1, and R0 becomes object+244 for the second call to
            // FUN_02029164.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4;
            uint sum_r0 = ctx.R0 + 244u;
            ctx.N = (int)sum_r0 < 0;
            ctx.Z = sum_r0 == 0u;
            ctx.C = sum_r0 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ sum_r0) & (244u ^ sum_r0)) < 0;
            ctx.R0 = sum_r0;
            Scheduler.Cycles += JumpCycles(0x02029164, false);
            ctx.R14 = 0x0202735d;
            PushActiveCall(0x0202735c);
            Funcs.FUN_02029164(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202735c)) return;
        L5:
            Scheduler.Cycles += FetchCycles(0x02027340, (byte)2, true) + FetchCycles(0x02027360, (byte)7, true);
            // 512 − 198 = 314. The halfword there gets bit 0 cleared and then set, with other bits
            // unchanged; for example, 0x0006 becomes 0x0007.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 - 198;
            ctx.R1 = Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = 1;
            ctx.R5 = ctx.R5 - 198;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
        // The flag is read again rather than reused from the start: R0 = 1 with Z clear if bit 0
        // is set, otherwise R0 = 0 with Z set at L7.
        L6:
            Scheduler.Cycles += FetchCycles(0x02027360, (byte)6, true);
            Scheduler.Cycles += ReadWordCycles(0x02027384);
            ctx.R0 = 314;
            ctx.R0 = Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 == 1u;
            ctx.C = ctx.R0 >= 1u;
            ctx.V = (int)((ctx.R0 ^ 1u) & (ctx.R0 ^ (ctx.R0 - 1u))) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0202737e, true);
            }
            else {
                Scheduler.Cycles += FetchCycles(0x02027360, (byte)2, true);
                ctx.R0 = 1;
                ctx.N = false;
                ctx.Z = false;
                Scheduler.Cycles += JumpCycles(0x02027380, true);
                goto L8;
            }
        L7:
            Scheduler.Cycles += FetchCycles(0x02027360, (byte)1, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
        L8:
            Scheduler.Cycles += 1 + FetchCycles(0x02027380, (byte)2, true);
            // Drops the 24 bytes of locals before popping the four saved words.
            ctx.R13 = ctx.R13 + 24u;
            uint pop_base = ctx.R13;
            ctx.R3 = Read32(pop_base);
            ctx.R4 = Read32(pop_base + 4u);
            ctx.R5 = Read32(pop_base + 8u);
            var return_pop = Read32(pop_base + 12u);
            Scheduler.Cycles -= SequentialSaving(pop_base, 4, false);
            ctx.R13 = pop_base + 16u;
            Scheduler.Cycles += JumpCycles(return_pop, (return_pop & 1u) != 0u);
            if ((return_pop & 0xFFFFFFFEu) != return_address) {
                // A popped target equal to one of this function's own labels continues there. Any
                // other address inside the function raises JumpError, and anything else takes an
                // indirect jump and then a tail jump.
                switch (return_pop & 0xFFFFFFFEu) {
                    case 0x0202732au: goto L1;
                    case 0x0202736eu: goto L6;
                    case 0x0202737eu: goto L7;
                    case 0x02027380u: goto L8;
                }
                if ((return_pop & 0xFFFFFFFEu) - 0x020272fau < 0x8eu) {
                    throw JumpError("FUN_020272F8", 0x02027382, return_pop);
                }
                var gotoR14 = ctx.R14;
                IndirectJump(ctx, return_pop);
                TailJump(ctx, gotoR14, return_address);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (return_pop & 0x1u) << 5, 0xFF);
        }

    }

}
