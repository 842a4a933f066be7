/*
 * Each method runs one Thumb routine against the register file in RecompContext, emulated memory
 * and the Scheduler cycle counter, keeping N, Z, C and V as an ARM core would set them. Both push
 * callee registers and LR onto the emulated stack. They make direct calls into other Funcs methods
 * with R14 set to an odd return address, then pop the saved LR to decide how to return. A pending
 * resume lets either method re-enter just after any of its calls, skipping all earlier work.
 * FUN_02032F88 fills an eight-byte result at the address passed in R0, while FUN_02032FBC drives a
 * chain of calls over a 28-byte stack frame and returns 1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x02032f88-0x02032fbc
            public static void FUN_02032F88(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032f88);
                // The caller's return address with the Thumb bit cleared; the popped LR is
                // compared with it at the end to tell a normal return from a redirected one.
                uint originalAddress = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume matches one call-return address
                // inside this method and jumps to the label right after that call, so the stack
                // frame and registers must already hold what the call left there.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02032fa6))
                        goto L0;
                    if (Recomp.TakePendingResume(0x02032fb0))
                        goto L1;
                }
                // Cycles for the entry block are charged before NoteBlock, and pending scheduler
                // events run only once the running count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032f80, 8, true);
                Recomp.NoteBlock(ctx, 0x02032f88);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02032f88);
                uint ctx_r13 = ctx.R13;
                // Push of R3-R7 and LR: six words go at SP-24 upward, lowest register at the
                // lowest address, so the pop at the end reads them back in the same order.
                uint spill32f8 = ctx_r13 - 24;
                Memory.Write32(spill32f8, ctx.R3);
                Memory.Write32(spill32f8 + 4, ctx.R4);
                Memory.Write32(spill32f8 + 8, ctx.R5);
                Memory.Write32(spill32f8 + 12, ctx.R6);
                Memory.Write32(spill32f8 + 16, ctx.R7);
                Memory.Write32(spill32f8 + 20, ctx.R14);
                // Six sequential stores cost less than six separate ones, so the saving is taken
                // off the count already charged.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(spill32f8, 6, true);
                ctx.R13 = ctx_r13 - 24;
                // Eight more bytes form the local result slot at SP, which the tail copies out.
                ctx.R13 = ctx.R13 - 8;
                // Arguments are parked: R5 keeps the output pointer from R0, R4 the pointer from
                // R1 and R6 the value from R2, while R1 becomes R2+2.
                ctx.R6 = ctx.R2;
                ctx.R4 = ctx.R1;
                ctx.R1 = ctx.R6 + 2;
                ctx.R5 = ctx.R0;
                // Signed compare of R2+2 against zero, with flags computed as CMP does; the branch
                // below takes the signed less-or-equal case (Z set, or N differing from V).
                // Example: R2 = 0xFFFFFFFE gives R1 = 0 and Z set, so both calls are skipped.
                uint cmp32fc_lhs = ctx.R1;
                uint cmp32fc_rhs = 0;
                uint cmp32fc = cmp32fc_lhs - cmp32fc_rhs;
                ctx.N = ((int)cmp32fc) < 0;
                ctx.Z = cmp32fc == 0;
                ctx.C = (cmp32fc_lhs >= cmp32fc_rhs);
                ctx.V = (((cmp32fc_lhs ^ cmp32fc_rhs) & (cmp32fc_lhs ^ cmp32fc)) >> 31) != 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032fb0, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032f80, 3, true);
                // Second bound: the word at R4 is an inclusive upper limit. With R2 = 5, R1 = 7
                // and a limit of 6, 7 - 6 = 1 leaves Z clear and N equal to V, so signed
                // greater-than holds and the calls are skipped; a limit of 7 lets them run.
                ctx.R0 = Loads.Word(ctx.R4);
                uint cmp3300_lhs = ctx.R1;
                uint cmp3300_rhs = ctx.R0;
                uint cmp3300 = cmp3300_lhs - cmp3300_rhs;
                ctx.N = ((int)cmp3300) < 0;
                ctx.Z = cmp3300 == 0;
                ctx.C = (cmp3300_lhs >= cmp3300_rhs);
                ctx.V = (((cmp3300_lhs ^ cmp3300_rhs) & (cmp3300_lhs ^ cmp3300)) >> 31) != 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032fb0, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032f80, 1, true) + CPUTiming.FetchCycles(0x2032fa0, 3, true);
                // R7 keeps the address of the local slot across the first call so the second call
                // can receive it again in R2.
                ctx.R7 = ctx.R13;
                uint add3304_lhs = ctx.R7;
                uint add3304_rhs = 0;
                // Adding zero copies R7 into R0 and sets flags from it; nothing here reads those
                // flags before the call.
                uint add3304 = add3304_lhs + add3304_rhs;
                ctx.N = ((int)add3304) < 0;
                ctx.Z = add3304 == 0;
                ctx.C = add3304 < add3304_lhs;
                ctx.V = (((add3304_lhs ^ add3304) & (add3304_rhs ^ add3304)) >> 31) != 0;
                ctx.R0 = add3304;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b54, true);
                // The return address 0x02032fa6 with bit 0 set marks Thumb state, and
                // PushActiveCall records the call site so an unwind can come back to L0.
                ctx.R14 = 0x02032fa7;
                Recomp.PushActiveCall(0x02032fa6);
                Funcs.FUN_020A5B54(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this call site is not the resume target, the
                // method leaves at once and the epilogue below does not run.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032fa6))
                    return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fa0, 5, true);
                // The second call gets the word at R4+4 in R0, R2+2 again in R1 and the local slot
                // address in R2. R1 is rebuilt from R6 because R0-R3 are scratch registers across
                // a call in the ARM procedure call standard.
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                ctx.R1 = ctx.R6 + 2;
                uint add333c_lhs = ctx.R7;
                uint add333c_rhs = 0;
                uint add333c = add333c_lhs + add333c_rhs;
                ctx.N = ((int)add333c) < 0;
                ctx.Z = add333c == 0;
                ctx.C = add333c < add333c_lhs;
                ctx.V = (((add333c_lhs ^ add333c) & (add333c_rhs ^ add333c)) >> 31) != 0;
                ctx.R2 = add333c;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5a64, true);
                ctx.R14 = 0x02032fb1;
                Recomp.PushActiveCall(0x02032fb0);
                Funcs.FUN_020A5A64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032fb0))
                    return;
                L1:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x2032fa0, 6, true);
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                Memory.Write32(ctx.R5, ctx.R1);
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                // Dropping the eight-byte slot puts SP back on the saved registers; the pop
                // restores R3-R7, and the saved LR goes into a local rather than R14.
                ctx.R13 = ctx.R13 + 8;
                uint ctx_r1300 = ctx.R13;
                uint ldm3300 = ctx_r1300;
                ctx.R3 = Memory.Read32(ldm3300);
                ctx.R4 = Memory.Read32(ldm3300 + 4);
                ctx.R5 = Memory.Read32(ldm3300 + 8);
                ctx.R6 = Memory.Read32(ldm3300 + 12);
                ctx.R7 = Memory.Read32(ldm3300 + 16);
                uint pops3300 = Memory.Read32(ldm3300 + 20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(ldm3300, 6, false);
                ctx.R13 = ctx_r1300 + 24;
                // The branch cost depends on whether bit 0 of the popped address selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(pops3300, (pops3300 & 1) != 0);
                // An address other than the caller's means the saved LR on the stack was changed.
                // A jump to the second call's return point re-enters L1, any other address inside
                // 0x02032f8a..0x02032fbb raises JumpError, and one outside is run through
                // IndirectJump and then TailJump.
                if ((pops3300 & ~1u) != (originalAddress))
                {
                    if ((pops3300 & ~1u) == (0x02032fb0))
                    {
                        goto L1;
                    }
                    // Unsigned wrap keeps this to one test: an address below 0x02032f8a subtracts
                    // to a huge value. For example, 0x02032f80 gives 0xFFFFFFF6, which fails the <
                    // 0x32 test.
                    if (((pops3300 & ~1u) - 0x02032f8a) < 0x32)
                    {
                        throw Recomp.JumpError("FUN_02032F88", 0x02032fba, pops3300);
                    }
                    uint indjump3300 = ctx.R14;
                    Recomp.IndirectJump(ctx, pops3300);
                    Recomp.TailJump(ctx, indjump3300, originalAddress);
                }
                // Normal return: set the T bit (0x20) of CPSR from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pops3300 & 1) << 5), 0xFF);
                return;
            }

            // 0x02032fbc-0x02033028
            public static void FUN_02032FBC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032fbc);
                uint originalAddress = ctx.R14 & ~1u;
                // There are eight resume points, one after each call, and each lands on the label
                // that follows it.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02032fc6))
                        goto L0;
                    if (Recomp.TakePendingResume(0x02032fd4))
                        goto L1;
                    if (Recomp.TakePendingResume(0x02032fe4))
                        goto L2;
                    if (Recomp.TakePendingResume(0x02032fee))
                        goto L3;
                    if (Recomp.TakePendingResume(0x02032ffa))
                        goto L4;
                    if (Recomp.TakePendingResume(0x02033006))
                        goto L5;
                    if (Recomp.TakePendingResume(0x02033010))
                        goto L6;
                    if (Recomp.TakePendingResume(0x02033016))
                        goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fa0, 2, true) + CPUTiming.FetchCycles(0x2032fc0, 3, true);
                Recomp.NoteBlock(ctx, 0x02032fbc);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02032fbc);
                // Push of R4-R7 and LR takes five words at SP-20. SP then drops 28 more for a
                // frame whose first 16 bytes hold four words set below, while the bytes from SP+16
                // are handed to callees as a buffer.
                uint ctx_r13 = ctx.R13;
                uint spill32fb0 = ctx_r13 - 20;
                Memory.Write32(spill32fb0, ctx.R4);
                Memory.Write32(spill32fb0 + 4, ctx.R5);
                Memory.Write32(spill32fb0 + 8, ctx.R6);
                Memory.Write32(spill32fb0 + 12, ctx.R7);
                Memory.Write32(spill32fb0 + 16, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(spill32fb0, 5, true);
                ctx.R13 = ctx_r13 - 20;
                ctx.R13 = ctx.R13 - 28;
                // R4 keeps the incoming R0 across the first call; the flag-setting add leaves R0
                // itself unchanged as that call's argument.
                uint add32fc_lhs = ctx.R0;
                uint add32fc_rhs = 0;
                uint add32fc = add32fc_lhs + add32fc_rhs;
                ctx.N = ((int)add32fc) < 0;
                ctx.Z = add32fc == 0;
                ctx.C = add32fc < add32fc_lhs;
                ctx.V = (((add32fc_lhs ^ add32fc) & (add32fc_rhs ^ add32fc)) >> 31) != 0;
                ctx.R4 = add32fc;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
                ctx.R14 = 0x02032fc7;
                Recomp.PushActiveCall(0x02032fc6);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032fc6))
                    return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fc0, 7, true);
                // The first call's result goes to SP+8 and SP, and the original R0 goes to SP+12
                // and SP+4, giving two identical pairs; the word at SP+4 is reloaded later for
                // FUN_020A5B2C.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                // FUN_020281F0 is entered with R0 = 0, and its result becomes the base kept in R4.
                ctx.R0 = 0;
                ctx.N = ((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020281f0, false);
                ctx.R14 = 0x02032fd5;
                Recomp.PushActiveCall(0x02032fd4);
                Funcs.FUN_020281F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032fd4))
                    return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fc0, 6, true) + CPUTiming.FetchCycles(0x2032fe0, 2, true);
                // 65 shifted left by 2 gives 260, the offset of the first of three signed
                // halfwords read at R4+260, R4+262 and R4+264. R5 holds R4+260 so the later reads
                // use small offsets.
                ctx.R6 = 65;
                // R7 = SP+16 is the buffer address passed as R0 to FUN_020B2E8C, to all three
                // FUN_020B28D8 calls and to FUN_020B2560.
                ctx.R7 = ctx.R13 + 16;
                ctx.R4 = ctx.R0;
                ctx.R6 = ctx.R6 << 2;
                ctx.R0 = ctx.R7;
                uint add32ec_lhs = ctx.R4;
                uint add32ec_rhs = ctx.R6;
                uint add32ec = add32ec_lhs + add32ec_rhs;
                ctx.N = ((int)add32ec) < 0;
                ctx.Z = add32ec == 0;
                ctx.C = add32ec < add32ec_lhs;
                ctx.V = (((add32ec_lhs ^ add32ec) & (add32ec_rhs ^ add32ec)) >> 31) != 0;
                ctx.R5 = add32ec;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2e8c, true);
                ctx.R14 = 0x02032fe5;
                Recomp.PushActiveCall(0x02032fe4);
                Funcs.FUN_020B2E8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032fe4))
                    return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fe0, 5, true);
                // Each FUN_020B28D8 call gets the buffer in R0, a constant address in R1 and a
                // sign-extended halfword in R2. The constants 0x021fbad8, 0x021fbada and
                // 0x021fbadc step by 2, in line with the halfword offsets 0, 2 and 4.
                ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
                // The constant comes from the word at 0x0203301c, so that read is charged before
                // R1 is set.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203301c);
                ctx.R1 = 0x021fbad8;
                uint add32f4_lhs = ctx.R7;
                uint add32f4_rhs = 0;
                uint add32f4 = add32f4_lhs + add32f4_rhs;
                ctx.N = ((int)add32f4) < 0;
                ctx.Z = add32f4 == 0;
                ctx.C = add32f4 < add32f4_lhs;
                ctx.V = (((add32f4_lhs ^ add32f4) & (add32f4_rhs ^ add32f4)) >> 31) != 0;
                ctx.R0 = add32f4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02032fef;
                Recomp.PushActiveCall(0x02032fee);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032fee))
                    return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fe0, 6, true);
                ctx.R2 = 2;
                // This reads the second halfword at R5+2; R2 serves as the offset register before
                // it receives the value.
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02033020);
                ctx.R1 = 0x021fbada;
                uint add32fa_lhs = ctx.R7;
                uint add32fa_rhs = 0;
                uint add32fa = add32fa_lhs + add32fa_rhs;
                ctx.N = ((int)add32fa) < 0;
                ctx.Z = add32fa == 0;
                ctx.C = add32fa < add32fa_lhs;
                ctx.V = (((add32fa_lhs ^ add32fa) & (add32fa_rhs ^ add32fa)) >> 31) != 0;
                ctx.R0 = add32fa;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02032ffb;
                Recomp.PushActiveCall(0x02032ffa);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032ffa))
                    return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032fe0, 3, true) + CPUTiming.FetchCycles(0x2033000, 3, true);
                ctx.R2 = 4;
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02033024);
                ctx.R1 = 0x021fbadc;
                uint add32fe_lhs = ctx.R7;
                uint add32fe_rhs = 0;
                uint add32fe = add32fe_lhs + add32fe_rhs;
                ctx.N = ((int)add32fe) < 0;
                ctx.Z = add32fe == 0;
                ctx.C = add32fe < add32fe_lhs;
                ctx.V = (((add32fe_lhs ^ add32fe) & (add32fe_rhs ^ add32fe)) >> 31) != 0;
                ctx.R0 = add32fe;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02033007;
                Recomp.PushActiveCall(0x02033006);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033006))
                    return;
                L5:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x2033000, 5, true);
                // R0 gets back the original argument saved at SP+4. The two-word load with
                // writeback fills R1 and R2 from SP+20 and SP+24, leaving R3 = SP+28.
                ctx.R3 = ctx.R13 + 20;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint ctx_r1320 = ctx.R3;
                uint ldm320c = ctx_r1320;
                ctx.R1 = Memory.Read32(ldm320c);
                ctx.R2 = Memory.Read32(ldm320c + 4);
                // The two sequential reads are charged as one burst, so the saving is removed from
                // the count.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(ldm320c, 2, false);
                ctx.R3 = ctx_r1320 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b2c, true);
                ctx.R14 = 0x02033011;
                Recomp.PushActiveCall(0x02033010);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033010))
                    return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2033000, 3, true);
                // In the final buffer call, R0 is again SP+16.
                uint add3310_lhs = ctx.R7;
                uint add3310_rhs = 0;
                uint add3310 = add3310_lhs + add3310_rhs;
                ctx.N = ((int)add3310) < 0;
                ctx.Z = add3310 == 0;
                ctx.C = add3310 < add3310_lhs;
                ctx.V = (((add3310_lhs ^ add3310) & (add3310_rhs ^ add3310)) >> 31) != 0;
                ctx.R0 = add3310;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560, true);
                ctx.R14 = 0x02033017;
                Recomp.PushActiveCall(0x02033016);
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033016))
                    return;
                L7:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x2033000, 3, true);
                // The result 1 is returned in R0, and the MOVS form also sets N and Z.
                ctx.R0 = (1);
                ctx.N = ((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                // Releasing the 28-byte frame makes SP point at the saved R4, so the pop restores
                // R4-R7 and reads the saved LR from SP+16.
                ctx.R13 = ctx.R13 + 28;
                uint ctx_r132c = ctx.R13;
                uint ldm332c = ctx_r132c;
                ctx.R4 = Memory.Read32(ldm332c);
                ctx.R5 = Memory.Read32(ldm332c + 4);
                ctx.R6 = Memory.Read32(ldm332c + 8);
                ctx.R7 = Memory.Read32(ldm332c + 12);
                uint pops332c = Memory.Read32(ldm332c + 16);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(ldm332c, 5, false);
                ctx.R13 = ctx_r132c + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(pops332c, (pops332c & 1) != 0);
                // Unlike FUN_02032F88, no return point inside this method is accepted. Any address
                // in 0x02032fbe..0x02033027 raises JumpError, and one outside goes through
                // IndirectJump then TailJump. For example, 0x02033028 - 0x02032fbe = 0x6a, which
                // is not below 0x6a, so that address counts as outside.
                if ((pops332c & ~1u) != (originalAddress))
                {
                    if (((pops332c & ~1u) - 0x02032fbe) < 0x6a)
                    {
                        throw Recomp.JumpError("FUN_02032FBC", 0x0203301a, pops332c);
                    }
                    uint indjump332c = ctx.R14;
                    Recomp.IndirectJump(ctx, pops332c);
                    Recomp.TailJump(ctx, indjump332c, originalAddress);
                }
                // On a normal return, the T bit follows bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pops332c & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
