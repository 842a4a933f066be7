/*
 * Clamps a signed 64-bit value passed in R3:R2 to the range 0 through 3155759999, then passes it
 * with the constant 86400 to two calls and hands their results on. FUN_020183C0 and
 * static_0_020183D0 each receive the clamped value in R1:R0 and 86400 in R3:R2. The R0 returned by
 * the first goes as R1 to FUN_0200975C, with the caller's R1 as its R0. The R0 returned by the
 * second goes as R1 to FUN_020096C8, with the caller's R0. R4 and R5 hold the clamped words and R6
 * and R7 the two caller arguments, and all four are saved on entry and restored on exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200979C(RecompContext ctx)
        {
            NoteEntry(33593244u);
            // The entry return address without its Thumb bit, compared in the epilogue with the
            // popped one.
            uint branchTarget36 = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // Seven resume addresses are checked in order; a match continues at the label past
                // the matching call or branch.
                if (TakePendingResume(33593272u)) goto L_020097B8;
                if (TakePendingResume(33593284u)) goto L_020097C4;
                if (TakePendingResume(33593286u)) goto L_020097D6;
                if (TakePendingResume(33593298u)) goto L_020097E2;
                if (TakePendingResume(33593306u)) goto L_020097EA;
                if (TakePendingResume(33593318u)) goto L_020097F8;
                if (TakePendingResume(33593326u)) goto L_02009806;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33593216u, 2, true) + CPUTiming.FetchCycles(33593248u, 10, true);
            NoteBlock(ctx, 33593244u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33593244u);
            uint r13_03BC = ctx.R13;
            // Reserves 24 bytes for R3 to R7 and the return address, which the epilogue reads back
            // at the same offsets.
            ctx.R13 = r13_03BC - 24u;
            uint r13_03C4 = ctx.R13;
            Memory.Write32(r13_03C4 + 0u, ctx.R3);
            Memory.Write32(r13_03C4 + 4u, ctx.R4);
            Memory.Write32(r13_03C4 + 8u, ctx.R5);
            Memory.Write32(r13_03C4 + 12u, ctx.R6);
            Memory.Write32(r13_03C4 + 16u, ctx.R7);
            Memory.Write32(r13_03C4 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_03C4, 6, true);
            // The arguments move into R4 to R7 so they outlast the calls: R6 and R7 keep R0 and
            // R1, and R5:R4 holds the 64-bit value from R3:R2.
            ctx.R7 = ctx.R1;
            ctx.R6 = ctx.R0;
            uint r2_03CC = ctx.R2;
            ctx.R1 = 0u;
            ctx.R4 = r2_03CC;
            ctx.R5 = ctx.R3;
            ctx.R0 = 0u;
            uint r5_03D0 = ctx.R5;
            uint r4_03D8 = ctx.R4;
            uint r1_03DC = ctx.R1;
            // A 64-bit compare of R5:R4 with zero: subtracting 0 from the low word always leaves C
            // set, so the high-word subtract-with-carry yields R5 - 0, and N equal to V means the
            // value is zero or positive.
            uint r1_03E0 = r4_03D8 - r1_03DC;
            ctx.C = r4_03D8 >= r1_03DC;
            ctx.R1 = r1_03E0;
            ctx.R12 = r5_03D0;
            ctx.R1 = ctx.R12;
            uint r1_03F0 = ctx.R1;
            uint r0_03F4 = ctx.R0;
            uint add_03F8 = (uint)(ctx.C ? 0 : 1);
            uint r1_03FC = r1_03F0 - r0_03F4 - add_03F8;
            ctx.N = (int)(r1_03FC) < 0;
            ctx.V = ((int)((r1_03F0 ^ r0_03F4) & (r1_03F0 ^ r1_03FC))) < 0;
            ctx.R1 = r1_03FC;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33593272u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33593248u, 2, true);
                // A negative value, e.g. R5:R4 = 0xFFFFFFFF:0xFFFFFFF6 (-10), gets R4 = 0 here and
                // R5 = 0 at L_020097C4, giving 0.
                ctx.R4 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33593284u, true);
                goto L_020097C4;
            }
        L_020097B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593248u, 4, true) + CPUTiming.FetchCycles(33593280u, 1, true);
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33593328u);
            // Computes 3155759999 minus R5:R4 as a signed 64-bit subtraction with R1 as the zero
            // high word. A result of zero or more keeps the value; otherwise R4 becomes 3155759999
            // and R5 is cleared. For example, 0:4000000000 is lowered to 0:3155759999, as is any
            // value with a positive high word.
            ctx.R0 = 3155759999u;
            uint r0_0428 = ctx.R0;
            uint r4_042C = ctx.R4;
            uint r0_0430 = r0_0428 - r4_042C;
            ctx.C = r0_0428 >= r4_042C;
            ctx.R0 = r0_0430;
            uint r1_0434 = ctx.R1;
            uint r5_0438 = ctx.R5;
            uint add_043C = (uint)(ctx.C ? 0 : 1);
            uint r1_0440 = r1_0434 - r5_0438 - add_043C;
            ctx.N = (int)(r1_0440) < 0;
            ctx.V = ((int)((r1_0434 ^ r5_0438) & (r1_0434 ^ r1_0440))) < 0;
            ctx.R1 = r1_0440;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33593286u, true);
                goto L_020097D6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33593280u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33593328u);
            ctx.R4 = 3155759999u;
        // Shared by both clamping paths: clearing R5 leaves the clamped value wholly in the low
        // word.
        L_020097C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593280u, 1, true);
            ctx.R5 = 0u;
        L_020097D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593280u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33593332u);
            // R3:R2 = 0:86400 is the second 64-bit argument, and R1:R0 is the clamped value,
            // copied with the flag updates the instructions perform.
            ctx.R2 = 86400u;
            ctx.R0 = ctx.R4;
            uint r5_0480 = ctx.R5;
            uint add_0484 = 0u;
            uint r1_0488 = r5_0480 + add_0484;
            ctx.C = r1_0488 < r5_0480;
            ctx.V = ((int)((r5_0480 ^ r1_0488) & (add_0484 ^ r1_0488))) < 0;
            ctx.R1 = r1_0488;
            uint imm_0490 = 0u;
            ctx.N = (int)(imm_0490) < 0;
            ctx.Z = imm_0490 == 0u;
            ctx.R3 = imm_0490;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653696u, false);
            ctx.R14 = 33593299u;
            PushActiveCall(33593298u);
            Funcs.FUN_020183C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593298u)) return;
        L_020097E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593280u, 4, true);
            // The low word returned by FUN_020183C0 becomes the R1 input that FUN_0200975C clamps
            // again, and the caller's R1, kept in R7, becomes its R0.
            ctx.R1 = ctx.R0;
            uint r7_04AC = ctx.R7;
            uint add_04B0 = 0u;
            uint r0_04B4 = r7_04AC + add_04B0;
            ctx.N = (int)(r0_04B4) < 0;
            ctx.Z = r0_04B4 == 0u;
            ctx.C = r0_04B4 < r7_04AC;
            ctx.V = ((int)((r7_04AC ^ r0_04B4) & (add_04B0 ^ r0_04B4))) < 0;
            ctx.R0 = r0_04B4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33593180u, true);
            ctx.R14 = 33593307u;
            PushActiveCall(33593306u);
            Funcs.FUN_0200975C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593306u)) return;
        L_020097EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593280u, 3, true) + CPUTiming.FetchCycles(33593312u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33593332u);
            ctx.R2 = 86400u;
            // The same clamped value and 86400 are passed again, now to static_0_020183D0, read
            // from R5:R4, which FUN_0200975C restores from its own frame before returning.
            ctx.R0 = ctx.R4;
            uint r5_04CC = ctx.R5;
            uint add_04D0 = 0u;
            uint r1_04D4 = r5_04CC + add_04D0;
            ctx.C = r1_04D4 < r5_04CC;
            ctx.V = ((int)((r5_04CC ^ r1_04D4) & (add_04D0 ^ r1_04D4))) < 0;
            ctx.R1 = r1_04D4;
            uint imm_04DC = 0u;
            ctx.N = (int)(imm_04DC) < 0;
            ctx.Z = imm_04DC == 0u;
            ctx.R3 = imm_04DC;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653712u, false);
            ctx.R14 = 33593319u;
            PushActiveCall(33593318u);
            Funcs.static_0_020183D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593318u)) return;
        L_020097F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593312u, 4, true);
            // The low word returned by static_0_020183D0 goes in R1, and the caller's first
            // argument, kept in R6, goes in R0 for FUN_020096C8.
            ctx.R1 = ctx.R0;
            uint r6_04F8 = ctx.R6;
            uint add_04FC = 0u;
            uint r0_0500 = r6_04F8 + add_04FC;
            ctx.N = (int)(r0_0500) < 0;
            ctx.Z = r0_0500 == 0u;
            ctx.C = r0_0500 < r6_04F8;
            ctx.V = ((int)((r6_04F8 ^ r0_0500) & (add_04FC ^ r0_0500))) < 0;
            ctx.R0 = r0_0500;
            Scheduler.Cycles += CPUTiming.JumpCycles(33593032u, true);
            ctx.R14 = 33593327u;
            PushActiveCall(33593326u);
            Funcs.FUN_020096C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593326u)) return;
        L_02009806:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33593312u, 1, true));
            // Pops the six words pushed on entry from the same offsets, then charges the return
            // jump according to bit 0 of the popped address.
            uint r13_0514 = ctx.R13;
            ctx.R3 = Memory.Read32(r13_0514 + 0u);
            ctx.R4 = Memory.Read32(r13_0514 + 4u);
            ctx.R5 = Memory.Read32(r13_0514 + 8u);
            ctx.R6 = Memory.Read32(r13_0514 + 12u);
            ctx.R7 = Memory.Read32(r13_0514 + 16u);
            uint ret_052C = Memory.Read32(r13_0514 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0514, 6, false);
            ctx.R13 = r13_0514 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_052C, (ret_052C & 1) != 0);
            uint branchTarget = ret_052C & ~1u;
            // A return address different from the entry R14 is first checked against three branch
            // targets inside this method.
            if (branchTarget != branchTarget36)
            {
                switch (branchTarget)
                {
                    case 33593272u: goto L_020097B8;
                    case 33593284u: goto L_020097C4;
                    case 33593286u: goto L_020097D6;
                }
                // Targets 33593246 through 33593335 that match no case throw; lower addresses wrap
                // under the unsigned subtraction and, like higher ones, leave through IndirectJump
                // and TailJump.
                if (branchTarget - 33593246u < 90u) throw JumpError("FUN_0200979C", 33593326u, ret_052C);
                uint escape = ctx.R14;
                IndirectJump(ctx, ret_052C);
                TailJump(ctx, escape, branchTarget36);
            }
            // As in FUN_0200975C, bit 0 of the popped address becomes the CPSR T bit.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ret_052C & 1) << 5), 0xFF);
        }
    }
}
