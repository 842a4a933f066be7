/*
 * Runs one ARM9 routine on the shared register context `ctx`, and charges scheduler cycles for
 * each block before that block runs. It saves R4-R7 and the return address, reserves a 0x34-byte
 * frame, and calls FUN_020B3878 first when the word at R0+8 is zero. It then collects values from
 * FUN_02059D88 and FUN_02001E34. The caller's R3 picks one of six cases through a table of signed
 * halfword offsets in memory; an index above 5 returns at once with that index in R0. Each case
 * calls FUN_02026998 and FUN_02026E04, writes 0x20 and 1 into the block the second returns, and,
 * when the first result is non-zero, calls FUN_02059E2C with six stack arguments; the case result
 * then goes to FUN_02059FEC. Every call site can be left and re-entered through the resume calls,
 * and the epilogue either returns to the entry caller or dispatches on the popped address.
 */
#pragma warning disable CS8981
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0-R3 as in the ARM calling convention. R0 must address a block
        /// whose word at +8 is read. R2 seeds the first stack argument given to FUN_02059E2C, R1
        /// becomes its R3, and R3 is the case index. The routine's result is whatever ctx.R0 holds
        /// when the epilogue returns.
        /// </summary>
        public static void FUN_020B3680(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B3680);
            // This is taken before the resume check, so on a resumed entry it holds whatever R14
            // is at that moment. Bit 0 is dropped so it can be matched against the return address
            // popped in the epilogue.
            uint p02000130 = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, the prologue is skipped and control enters at the first label
            // whose address TakePendingResume accepts. All 36 labels are listed, in address order.
            // If none matches, the routine starts normally. A resumed entry depends on the frame
            // and registers already in ctx, because the pushes below are not repeated.
            if (Recomp.HasPendingResume)
            {
                #region RESUME_TARGETS
                if (Recomp.TakePendingResume(0x020B3698)) goto L0_020B3698;
                if (Recomp.TakePendingResume(0x020B36A0)) goto L1_020B36A0;
                if (Recomp.TakePendingResume(0x020B36AA)) goto L2_020B36AA;
                if (Recomp.TakePendingResume(0x020B36B4)) goto L3_020B36B4;
                if (Recomp.TakePendingResume(0x020B36CC)) goto L4_020B36CC;
                if (Recomp.TakePendingResume(0x020B36D4)) goto L5_020B36D4;
                if (Recomp.TakePendingResume(0x020B36DA)) goto L6_020B36DA;
                if (Recomp.TakePendingResume(0x020B370C)) goto L7_020B370C;
                if (Recomp.TakePendingResume(0x020B370E)) goto L8_020B370E;
                if (Recomp.TakePendingResume(0x020B3710)) goto L9_020B3710;
                if (Recomp.TakePendingResume(0x020B3718)) goto L10_020B3718;
                if (Recomp.TakePendingResume(0x020B371E)) goto L11_020B371E;
                if (Recomp.TakePendingResume(0x020B374A)) goto L12_020B374A;
                if (Recomp.TakePendingResume(0x020B374C)) goto L13_020B374C;
                if (Recomp.TakePendingResume(0x020B3750)) goto L14_020B3750;
                if (Recomp.TakePendingResume(0x020B3758)) goto L15_020B3758;
                if (Recomp.TakePendingResume(0x020B375E)) goto L16_020B375E;
                if (Recomp.TakePendingResume(0x020B3792)) goto L17_020B3792;
                if (Recomp.TakePendingResume(0x020B3794)) goto L18_020B3794;
                if (Recomp.TakePendingResume(0x020B3798)) goto L19_020B3798;
                if (Recomp.TakePendingResume(0x020B37A0)) goto L20_020B37A0;
                if (Recomp.TakePendingResume(0x020B37A6)) goto L21_020B37A6;
                if (Recomp.TakePendingResume(0x020B37D8)) goto L22_020B37D8;
                if (Recomp.TakePendingResume(0x020B37DA)) goto L23_020B37DA;
                if (Recomp.TakePendingResume(0x020B37DE)) goto L24_020B37DE;
                if (Recomp.TakePendingResume(0x020B37E6)) goto L25_020B37E6;
                if (Recomp.TakePendingResume(0x020B37EC)) goto L26_020B37EC;
                if (Recomp.TakePendingResume(0x020B3820)) goto L27_020B3820;
                if (Recomp.TakePendingResume(0x020B3822)) goto L28_020B3822;
                if (Recomp.TakePendingResume(0x020B3826)) goto L29_020B3826;
                if (Recomp.TakePendingResume(0x020B382E)) goto L30_020B382E;
                if (Recomp.TakePendingResume(0x020B3834)) goto L31_020B3834;
                if (Recomp.TakePendingResume(0x020B3866)) goto L32_020B3866;
                if (Recomp.TakePendingResume(0x020B3868)) goto L33_020B3868;
                if (Recomp.TakePendingResume(0x020B386A)) goto L34_020B386A;
                if (Recomp.TakePendingResume(0x020B386E)) goto L35_020B386E;
                #endregion
            }

            // Cycle costs are added before each block's effects take place. This entry block is
            // the only place in the method that compares Cycles with NextEvent and calls
            // HandleEvents.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3680 , 9, true);

            Recomp.NoteBlock(ctx, 0x020B3680);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3680);
            }
            // Pushes R4-R7 and LR as five words, lowest register at the lowest address, 0x14 bytes
            // below the caller's SP. The epilogue reads them back from the same 20 bytes in the
            // same order.
            uint p02000132 = ctx.R13;
            uint p02000134 = p02000132 - 0x00000014;
            Write32(p02000134, ctx.R4);
            Write32(p02000134 + 0x00000004, ctx.R5);
            Write32(p02000134 + 0x00000008, ctx.R6);
            Write32(p02000134 + 0x0000000C, ctx.R7);
            Write32(p02000134 + 0x00000010, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(p02000134, 5, true);

            // SP drops in two steps: 0x14 for the saved registers, then 0x34 for locals, 0x48
            // bytes in all. Layout: +0x00..+0x14 holds six outgoing words for FUN_02059E2C, +0x18
            // the caller's R1, +0x1C the caller's R3, +0x20..+0x2C one result slot each for the
            // last four cases, and +0x30 the result of FUN_02001E34.
            ctx.R13 = p02000132 - 0x00000014;
            ctx.R13 = ctx.R13 - 0x00000034;
            // R6 holds the first argument until it is replaced after FUN_02059D88 returns; R5
            // holds the third argument for the rest of the routine.
            ctx.R6 = ctx.R0;
            // R1 and R3 are kept in the frame because the calls below may overwrite R0-R3. They
            // come back later as R3 for FUN_02059E2C and as the case index.
            Write32(ctx.R13 + 0x0000001C, ctx.R3);
            Write32(ctx.R13 + 0x00000018, ctx.R1);
            // The word at +8 of the first argument is read again after the calls to find R6,
            // rather than reused from R1.
            ctx.R1 = Word(ctx.R6 + 0x00000008);
            ctx.R5 = ctx.R2;

            // CMP R1,#0. Subtracting zero always gives C true and V false, so only Z matters for
            // the branch below.
            uint op020B3680A = ctx.R1;
            uint op020B3680B = 0x00000000;
            uint result020B3680 = op020B3680A - op020B3680B;
            ctx.N = (int)result020B3680 < 0;
            ctx.Z = result020B3680 == 0;
            ctx.C = op020B3680A >= op020B3680B;
            // V is set when the operands differ in sign and the result's sign differs from the
            // first operand; with a zero second operand this can never happen.
            ctx.V = (int)((op020B3680A ^ op020B3680B) & (op020B3680A ^ result020B3680)) < 0;

            // A non-zero word at R0+8 skips FUN_020B3878. When it is zero, FUN_020B3878 is called
            // with the first argument still in R0.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3698 , true);
                goto L0_020B3698;
            }

            // Charges a word read at 0x020B3874 for the constant loaded into R1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3680 , 3, true) + CPUTiming.ReadWordCycles(0x020B3874U);
            ctx.R1 = 0x0210B375;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3878 , true);
            // Each call sets R14 to the address after the call with bit 0 set, so the callee
            // returns in Thumb state. PushActiveCall and PopActiveCall bracket the call with the
            // even form of that address.
            ctx.R14 = 0x020B3699;

            Recomp.PushActiveCall(0x020B3698);
            FUN_020B3878(ctx);
            Recomp.PopActiveCall();
            // If the callee left the context unwinding, the method returns at once unless
            // TryResumeAt accepts this return address; if it does, execution continues at the
            // label below. Every call site repeats this pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3698)) return;
        L0_020B3698:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3680 , 4, true);
            // MOVS: R0 and R4 both become 2, N and Z are cleared, and C and V keep their earlier
            // values. Every case depends on R4 = 2, either subtracting 0x22 from it or passing it
            // on the stack.
            ctx.R0 = 0x00000002;

            uint value020B3698 = 0x00000002;
            ctx.N = (int)value020B3698 < 0;
            ctx.Z = value020B3698 == 0;
            ctx.R4 = value020B3698;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D88 , true);
            ctx.R14 = 0x020B36A1;

            Recomp.PushActiveCall(0x020B36A0);
            // FUN_02059D88 receives R0 = 2, and its result is a block whose word at +8 is read
            // next.
            FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B36A0)) return;
        L1_020B36A0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36A0 , 5, true);
            // R7 takes the word at +8 of the block FUN_02059D88 returned; it becomes R1 for every
            // FUN_02059E2C call. R0 must be loaded through R6 before R6 is overwritten, because R6
            // still holds the first argument here.
            ctx.R7 = Word(ctx.R0 + 0x00000008);
            ctx.R0 = Word(ctx.R6 + 0x00000008);
            // R6 becomes the word at +0x14 of that block and is the base for the second stack
            // argument in every case.
            ctx.R6 = Word(ctx.R0 + 0x00000014);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E34 , true);
            ctx.R14 = 0x020B36AB;

            Recomp.PushActiveCall(0x020B36AA);
            FUN_02001E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B36AA)) return;
        L2_020B36AA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36A0 , 4, true);
            // FUN_02001E34's result is kept at SP+0x30 and reloaded as R2 before each FUN_02059E2C
            // call.
            Write32(ctx.R13 + 0x00000030, ctx.R0);
            // Loads the caller's R3, the case index.
            ctx.R0 = Word(ctx.R13 + 0x0000001C);

            uint op020B36AAA = ctx.R0;
            uint op020B36AAB = 0x05;
            uint result020B36AA = op020B36AAA - op020B36AAB;
            ctx.N = (int)result020B36AA < 0;
            ctx.Z = result020B36AA == 0;
            ctx.C = op020B36AAA >= op020B36AAB;
            ctx.V = (int)((op020B36AAA ^ op020B36AAB) & (op020B36AAA ^ result020B36AA)) < 0;

            // C && !Z is the unsigned "higher" test, so any index above 5 jumps to the epilogue,
            // skipping FUN_02059FEC, and R0 still holds the index when the routine returns. For
            // example, 6 gives 1 (C set, Z clear) and leaves. 0xFFFFFFFF also counts as higher. 5
            // gives 0, sets Z and stays.
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36A0 , 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B386E , true);
                goto L35_020B386E;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B36B4 , true);
        L3_020B36B4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36A0 , 6, true);
            // Table entries are 2 bytes each, so the index is doubled. The +6 load offset places
            // entry 0 at 0x020B36C0.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x020B36BA;
            ctx.R0 = Halfword(ctx.R0 + 0x00000006);
            // Sign-extends the halfword so offsets can be negative, then adds it to 0x020B36C2. An
            // entry of 0x000A, for instance, would give 0x020B36CC, the first case.
            ctx.R0 = (uint)((int)(ctx.R0 << 16) >> 16);
            uint jump02000186 = 0x020B36C2 + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jump02000186 , true);
            // Bit 0 is dropped before matching, while the unmasked value goes to JumpCycles and
            // SwitchError.
            uint jump02000188 = jump02000186 & 0xFFFFFFFE;
            // The two switches accept exactly six targets between them. A table entry that lands
            // anywhere else falls through to SwitchError, which reports the unmasked target and
            // the branch address 0x020B36BE.
            if (jump02000188 <= 0x020B3750)
            {
                switch (jump02000188)
                {
                    case 0x020B36CC:
                        goto L4_020B36CC;
                    case 0x020B3710:
                        goto L9_020B3710;
                    case 0x020B3750:
                        goto L14_020B3750;
                }
            }
            else
            {
                switch (jump02000188)
                {
                    case 0x020B3798:
                        goto L19_020B3798;
                    case 0x020B37DE:
                        goto L24_020B37DE;
                    case 0x020B3826:
                        goto L29_020B3826;
                }
            }
            throw Recomp.SwitchError("FUN_020B3680", 0x020B36BE, jump02000186);

        L4_020B36CC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36C0 , 4, true);
            // On the normal path R4 is 2, so this gives 0xFFFFFFE0 (-32). Only this case and the
            // next overwrite R4 itself.
            ctx.R4 = ctx.R4 - 0x00000022;

            // Copies R4 to R0 by adding zero. C and V always end false, while N and Z follow R4;
            // for 0xFFFFFFE0, N is set.
            uint op020B36CCA = ctx.R4;
            uint op020B36CCB = 0x00000000;
            uint result020B36CC = op020B36CCA + op020B36CCB;
            ctx.N = (int)result020B36CC < 0;
            ctx.Z = result020B36CC == 0;
            // For an add, C is the unsigned carry-out, detected by the sum wrapping below the
            // first operand. V is set when the result's sign differs from both operands. Adding
            // zero triggers neither.
            ctx.C = result020B36CC < op020B36CCA;
            ctx.V = (int)((op020B36CCA ^ result020B36CC) & (op020B36CCB ^ result020B36CC)) < 0;
            ctx.R0 = result020B36CC;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998 , true);
            ctx.R14 = 0x020B36D5;

            Recomp.PushActiveCall(0x020B36D4);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B36D4)) return;
        L5_020B36D4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36C0 , 3, true);

            uint op020B36D4A = ctx.R0;
            uint op020B36D4B = 0x00000000;
            uint result020B36D4 = op020B36D4A + op020B36D4B;
            ctx.N = (int)result020B36D4 < 0;
            ctx.Z = result020B36D4 == 0;
            ctx.C = result020B36D4 < op020B36D4A;
            ctx.V = (int)((op020B36D4A ^ result020B36D4) & (op020B36D4B ^ result020B36D4)) < 0;
            // R4 keeps FUN_02026998's result, and R0 still holds it as the argument to
            // FUN_02026E04.
            ctx.R4 = result020B36D4;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04 , true);
            ctx.R14 = 0x020B36DB;

            Recomp.PushActiveCall(0x020B36DA);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B36DA)) return;
        L6_020B36DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36C0 , 3, true) + CPUTiming.FetchCycles(0x020B36E0 , 3, true);
            ctx.R1 = 0x00000020;
            // Writes 0x20 and then 1 into the two words at the address FUN_02026E04 returned. All
            // six cases do this before testing their FUN_02026998 result.
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Write32(ctx.R0 + 0x00000004, ctx.R1);

            uint value020B36DA = ctx.R4;
            // Only Z is updated, testing R4. A zero result skips FUN_02059E2C, and the case ends
            // with 0.
            ctx.Z = value020B36DA == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B370E , true);
                goto L8_020B370E;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B36E0 , 13, true) + CPUTiming.FetchCycles(0x020B3700 , 6, true);
            // 0x46 << 4 = 0x460, so the second stack word is R6 + 0x460.
            ctx.R0 = 0x00000046;
            ctx.R0 = (uint)(ctx.R0 << 4);
            Write32(ctx.R13 + 0x00000000, ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R0;
            Write32(ctx.R13 + 0x00000004, ctx.R0);
            // The words at +0x08 (7), +0x10 (0x10) and +0x14 (0) are the same in all six cases.
            // Only +0x00, +0x04 and +0x0C vary; this case puts 4 at +0x0C.
            ctx.R0 = 0x00000007;
            Write32(ctx.R13 + 0x00000008, ctx.R0);
            ctx.R0 = 0x00000004;
            Write32(ctx.R13 + 0x0000000C, ctx.R0);
            ctx.R0 = 0x00000010;
            Write32(ctx.R13 + 0x00000010, ctx.R0);
            ctx.R0 = 0x00000000;
            Write32(ctx.R13 + 0x00000014, ctx.R0);
            // R2 gets FUN_02001E34's result and R3 gets the caller's original R1, as in every
            // case.
            ctx.R2 = Word(ctx.R13 + 0x00000030);
            ctx.R3 = Word(ctx.R13 + 0x00000018);
            ctx.R0 = ctx.R4;
            // R1 is set to R7 by adding zero, so C and V come out false.
            uint op020B370CA = ctx.R7;
            uint op020B370CB = 0x00000000;
            uint result020B370C = op020B370CA + op020B370CB;
            ctx.N = (int)result020B370C < 0;
            ctx.Z = result020B370C == 0;
            ctx.C = result020B370C < op020B370CA;
            ctx.V = (int)((op020B370CA ^ result020B370C) & (op020B370CB ^ result020B370C)) < 0;
            ctx.R1 = result020B370C;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C , true);
            ctx.R14 = 0x020B370D;

            Recomp.PushActiveCall(0x020B370C);
            FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B370C)) return;
        L7_020B370C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3700 , 1, true);
            // FUN_02059E2C's result replaces R4 as the case result.
            ctx.R4 = ctx.R0;
        // Both exits of the first case meet here with the result in R4 and continue at L13.
        L8_020B370E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3700 , 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B374C , true);
            goto L13_020B374C;

        L9_020B3710:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3700 , 4, true);
            // Same as the first case, except the second stack word is R6 itself and +0x0C gets 5.
            ctx.R4 = ctx.R4 - 0x00000022;

            uint op020B3710A = ctx.R4;
            uint op020B3710B = 0x00000000;
            uint result020B3710 = op020B3710A + op020B3710B;
            ctx.N = (int)result020B3710 < 0;
            ctx.Z = result020B3710 == 0;
            ctx.C = result020B3710 < op020B3710A;
            ctx.V = (int)((op020B3710A ^ result020B3710) & (op020B3710B ^ result020B3710)) < 0;
            ctx.R0 = result020B3710;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998 , true);
            ctx.R14 = 0x020B3719;

            Recomp.PushActiveCall(0x020B3718);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3718)) return;
        L10_020B3718:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3700 , 3, true);

            uint op020B3718A = ctx.R0;
            uint op020B3718B = 0x00000000;
            uint result020B3718 = op020B3718A + op020B3718B;
            ctx.N = (int)result020B3718 < 0;
            ctx.Z = result020B3718 == 0;
            ctx.C = result020B3718 < op020B3718A;
            ctx.V = (int)((op020B3718A ^ result020B3718) & (op020B3718B ^ result020B3718)) < 0;
            ctx.R4 = result020B3718;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04 , true);
            ctx.R14 = 0x020B371F;

            Recomp.PushActiveCall(0x020B371E);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B371E)) return;
        L11_020B371E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3700 , 1, true) + CPUTiming.FetchCycles(0x020B3720 , 5, true);
            ctx.R1 = 0x00000020;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Write32(ctx.R0 + 0x00000004, ctx.R1);

            uint value020B371E = ctx.R4;
            ctx.Z = value020B371E == 0;
            // A zero result goes straight to L13 with R4 = 0.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B374C , true);
                goto L13_020B374C;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3720 , 11, true) + CPUTiming.FetchCycles(0x020B3740 , 5, true);
            Write32(ctx.R13 + 0x00000000, ctx.R5);
            Write32(ctx.R13 + 0x00000004, ctx.R6);
            ctx.R0 = 0x00000007;
            Write32(ctx.R13 + 0x00000008, ctx.R0);
            ctx.R0 = 0x00000005;
            Write32(ctx.R13 + 0x0000000C, ctx.R0);
            ctx.R0 = 0x00000010;
            Write32(ctx.R13 + 0x00000010, ctx.R0);
            ctx.R0 = 0x00000000;
            Write32(ctx.R13 + 0x00000014, ctx.R0);
            ctx.R2 = Word(ctx.R13 + 0x00000030);
            ctx.R3 = Word(ctx.R13 + 0x00000018);
            ctx.R0 = ctx.R4;
            uint op020B374AA = ctx.R7;
            uint op020B374AB = 0x00000000;
            uint result020B374A = op020B374AA + op020B374AB;
            ctx.N = (int)result020B374A < 0;
            ctx.Z = result020B374A == 0;
            ctx.C = result020B374A < op020B374AA;
            ctx.V = (int)((op020B374AA ^ result020B374A) & (op020B374AB ^ result020B374A)) < 0;
            ctx.R1 = result020B374A;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C , true);
            ctx.R14 = 0x020B374B;

            Recomp.PushActiveCall(0x020B374A);
            FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B374A)) return;
        L12_020B374A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3740 , 1, true);
            ctx.R4 = ctx.R0;
        L13_020B374C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3740 , 2, true);
            // Copies R4 into R0 by adding zero, so R0 carries the case result to FUN_02059FEC. N
            // and Z follow it, and C and V are false.
            uint op020B374CA = ctx.R4;
            uint op020B374CB = 0x00000000;
            uint result020B374C = op020B374CA + op020B374CB;
            ctx.N = (int)result020B374C < 0;
            ctx.Z = result020B374C == 0;
            ctx.C = result020B374C < op020B374CA;
            ctx.V = (int)((op020B374CA ^ result020B374C) & (op020B374CB ^ result020B374C)) < 0;
            ctx.R0 = result020B374C;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B386A , true);
            goto L34_020B386A;

        L14_020B3750:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3740 , 4, true);
            // From here on the cases leave R4 at 2 and subtract 0x22 only in R0. FUN_02026998
            // still gets 0xFFFFFFE0, and R4 = 2 later fills stack word +0x0C.
            ctx.R0 = ctx.R4;

            uint op020B3750A = ctx.R0;
            uint op020B3750B = 0x22;
            uint result020B3750 = op020B3750A - op020B3750B;
            ctx.N = (int)result020B3750 < 0;
            ctx.Z = result020B3750 == 0;
            ctx.C = op020B3750A >= op020B3750B;
            ctx.V = (int)((op020B3750A ^ op020B3750B) & (op020B3750A ^ result020B3750)) < 0;
            ctx.R0 = result020B3750;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998 , true);
            ctx.R14 = 0x020B3759;

            Recomp.PushActiveCall(0x020B3758);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3758)) return;
        L15_020B3758:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3740 , 3, true);
            // Because R4 stays 2, this case keeps its intermediate result in its own frame slot,
            // SP+0x2C, across the FUN_02026E04 call.
            Write32(ctx.R13 + 0x0000002C, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04 , true);
            ctx.R14 = 0x020B375F;

            Recomp.PushActiveCall(0x020B375E);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B375E)) return;
        L16_020B375E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3740 , 1, true) + CPUTiming.FetchCycles(0x020B3760 , 6, true);
            ctx.R1 = 0x00000020;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Write32(ctx.R0 + 0x00000004, ctx.R1);
            // The saved result is reloaded and compared with zero; only Z matters. Zero goes to
            // L18, where the same slot, still 0, becomes R0.
            ctx.R0 = Word(ctx.R13 + 0x0000002C);

            uint op020B375EA = ctx.R0;
            uint op020B375EB = 0x00000000;
            uint result020B375E = op020B375EA - op020B375EB;
            ctx.N = (int)result020B375E < 0;
            ctx.Z = result020B375E == 0;
            ctx.C = op020B375EA >= op020B375EB;
            ctx.V = (int)((op020B375EA ^ op020B375EB) & (op020B375EA ^ result020B375E)) < 0;

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3794 , true);
                goto L18_020B3794;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3760 , 10, true) + CPUTiming.FetchCycles(0x020B3780 , 9, true);
            ctx.R0 = 0x0000002A;
            // R5 advances 0x18 before it is stored as the first stack word; only this case and the
            // L24 case do this. 0x2A << 4 = 0x2A0 is the offset added to R6.
            ctx.R5 = ctx.R5 + 0x00000018;
            ctx.R0 = (uint)(ctx.R0 << 4);
            Write32(ctx.R13 + 0x00000000, ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R0;
            Write32(ctx.R13 + 0x00000004, ctx.R0);
            ctx.R0 = 0x00000007;
            Write32(ctx.R13 + 0x00000008, ctx.R0);
            // On the normal path R4 is still 2 here.
            Write32(ctx.R13 + 0x0000000C, ctx.R4);
            ctx.R0 = 0x00000010;
            Write32(ctx.R13 + 0x00000010, ctx.R0);
            ctx.R0 = 0x00000000;
            Write32(ctx.R13 + 0x00000014, ctx.R0);
            // R0 is the saved FUN_02026998 result, which serves as the first argument to
            // FUN_02059E2C, as in the earlier cases.
            ctx.R0 = Word(ctx.R13 + 0x0000002C);
            ctx.R2 = Word(ctx.R13 + 0x00000030);
            ctx.R3 = Word(ctx.R13 + 0x00000018);
            uint op020B3792A = ctx.R7;
            uint op020B3792B = 0x00000000;
            uint result020B3792 = op020B3792A + op020B3792B;
            ctx.N = (int)result020B3792 < 0;
            ctx.Z = result020B3792 == 0;
            ctx.C = result020B3792 < op020B3792A;
            ctx.V = (int)((op020B3792A ^ result020B3792) & (op020B3792B ^ result020B3792)) < 0;
            ctx.R1 = result020B3792;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C , true);
            ctx.R14 = 0x020B3793;

            Recomp.PushActiveCall(0x020B3792);
            FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3792)) return;
        L17_020B3792:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3780 , 1, true);
            // FUN_02059E2C's result overwrites the slot, so L18 reads whichever value this case
            // ended with.
            Write32(ctx.R13 + 0x0000002C, ctx.R0);
        L18_020B3794:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3780 , 2, true);
            ctx.R0 = Word(ctx.R13 + 0x0000002C);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B386A , true);
            goto L34_020B386A;

        L19_020B3798:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3780 , 4, true);
            ctx.R0 = ctx.R4;

            uint op020B3798A = ctx.R0;
            uint op020B3798B = 0x22;
            uint result020B3798 = op020B3798A - op020B3798B;
            ctx.N = (int)result020B3798 < 0;
            ctx.Z = result020B3798 == 0;
            ctx.C = op020B3798A >= op020B3798B;
            ctx.V = (int)((op020B3798A ^ op020B3798B) & (op020B3798A ^ result020B3798)) < 0;
            ctx.R0 = result020B3798;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998 , true);
            ctx.R14 = 0x020B37A1;

            Recomp.PushActiveCall(0x020B37A0);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B37A0)) return;
        L20_020B37A0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37A0 , 3, true);
            // This case uses slot SP+0x28 in the same way the previous one used SP+0x2C.
            Write32(ctx.R13 + 0x00000028, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04 , true);
            ctx.R14 = 0x020B37A7;

            Recomp.PushActiveCall(0x020B37A6);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B37A6)) return;
        L21_020B37A6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37A0 , 7, true);
            ctx.R1 = 0x00000020;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Write32(ctx.R0 + 0x00000004, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0x00000028);

            uint op020B37A6A = ctx.R0;
            uint op020B37A6B = 0x00000000;
            uint result020B37A6 = op020B37A6A - op020B37A6B;
            ctx.N = (int)result020B37A6 < 0;
            ctx.Z = result020B37A6 == 0;
            ctx.C = op020B37A6A >= op020B37A6B;
            ctx.V = (int)((op020B37A6A ^ op020B37A6B) & (op020B37A6A ^ result020B37A6)) < 0;

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B37DA , true);
                goto L23_020B37DA;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37A0 , 6, true) + CPUTiming.FetchCycles(0x020B37C0 , 12, true);
            // 0x7E << 4 = 0x7E0. R5 is not advanced in this case.
            ctx.R0 = 0x0000007E;
            ctx.R0 = (uint)(ctx.R0 << 4);
            Write32(ctx.R13 + 0x00000000, ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R0;
            Write32(ctx.R13 + 0x00000004, ctx.R0);
            ctx.R0 = 0x00000007;
            Write32(ctx.R13 + 0x00000008, ctx.R0);
            Write32(ctx.R13 + 0x0000000C, ctx.R4);
            ctx.R0 = 0x00000010;
            Write32(ctx.R13 + 0x00000010, ctx.R0);
            ctx.R0 = 0x00000000;
            Write32(ctx.R13 + 0x00000014, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x00000028);
            ctx.R2 = Word(ctx.R13 + 0x00000030);
            ctx.R3 = Word(ctx.R13 + 0x00000018);
            uint op020B37D8A = ctx.R7;
            uint op020B37D8B = 0x00000000;
            uint result020B37D8 = op020B37D8A + op020B37D8B;
            ctx.N = (int)result020B37D8 < 0;
            ctx.Z = result020B37D8 == 0;
            ctx.C = result020B37D8 < op020B37D8A;
            ctx.V = (int)((op020B37D8A ^ result020B37D8) & (op020B37D8B ^ result020B37D8)) < 0;
            ctx.R1 = result020B37D8;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C , true);
            ctx.R14 = 0x020B37D9;

            Recomp.PushActiveCall(0x020B37D8);
            FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B37D8)) return;
        L22_020B37D8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37C0 , 1, true);
            Write32(ctx.R13 + 0x00000028, ctx.R0);
        L23_020B37DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37C0 , 2, true);
            ctx.R0 = Word(ctx.R13 + 0x00000028);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B386A , true);
            goto L34_020B386A;

        L24_020B37DE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37C0 , 1, true) + CPUTiming.FetchCycles(0x020B37E0 , 3, true);
            ctx.R0 = ctx.R4;

            uint op020B37DEA = ctx.R0;
            uint op020B37DEB = 0x22;
            uint result020B37DE = op020B37DEA - op020B37DEB;
            ctx.N = (int)result020B37DE < 0;
            ctx.Z = result020B37DE == 0;
            ctx.C = op020B37DEA >= op020B37DEB;
            ctx.V = (int)((op020B37DEA ^ op020B37DEB) & (op020B37DEA ^ result020B37DE)) < 0;
            ctx.R0 = result020B37DE;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998 , true);
            ctx.R14 = 0x020B37E7;

            Recomp.PushActiveCall(0x020B37E6);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B37E6)) return;
        L25_020B37E6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37E0 , 3, true);
            // Slot SP+0x24 holds this case's result.
            Write32(ctx.R13 + 0x00000024, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04 , true);
            ctx.R14 = 0x020B37ED;

            Recomp.PushActiveCall(0x020B37EC);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B37EC)) return;
        L26_020B37EC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37E0 , 7, true);
            ctx.R1 = 0x00000020;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Write32(ctx.R0 + 0x00000004, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0x00000024);

            uint op020B37ECA = ctx.R0;
            uint op020B37ECB = 0x00000000;
            uint result020B37EC = op020B37ECA - op020B37ECB;
            ctx.N = (int)result020B37EC < 0;
            ctx.Z = result020B37EC == 0;
            ctx.C = op020B37ECA >= op020B37ECB;
            ctx.V = (int)((op020B37ECA ^ op020B37ECB) & (op020B37ECA ^ result020B37EC)) < 0;

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3822 , true);
                goto L28_020B3822;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B37E0 , 3, true) + CPUTiming.FetchCycles(0x020B3800 , 16, true);
            // 0x9A << 4 = 0x9A0, and R5 advances 0x18 as in the L14 case.
            ctx.R0 = 0x0000009A;
            ctx.R5 = ctx.R5 + 0x00000018;
            ctx.R0 = (uint)(ctx.R0 << 4);
            Write32(ctx.R13 + 0x00000000, ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R0;
            Write32(ctx.R13 + 0x00000004, ctx.R0);
            ctx.R0 = 0x00000007;
            Write32(ctx.R13 + 0x00000008, ctx.R0);
            Write32(ctx.R13 + 0x0000000C, ctx.R4);
            ctx.R0 = 0x00000010;
            Write32(ctx.R13 + 0x00000010, ctx.R0);
            ctx.R0 = 0x00000000;
            Write32(ctx.R13 + 0x00000014, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x00000024);
            ctx.R2 = Word(ctx.R13 + 0x00000030);
            ctx.R3 = Word(ctx.R13 + 0x00000018);
            uint op020B3820A = ctx.R7;
            uint op020B3820B = 0x00000000;
            uint result020B3820 = op020B3820A + op020B3820B;
            ctx.N = (int)result020B3820 < 0;
            ctx.Z = result020B3820 == 0;
            ctx.C = result020B3820 < op020B3820A;
            ctx.V = (int)((op020B3820A ^ result020B3820) & (op020B3820B ^ result020B3820)) < 0;
            ctx.R1 = result020B3820;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C , true);
            ctx.R14 = 0x020B3821;

            Recomp.PushActiveCall(0x020B3820);
            FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3820)) return;
        L27_020B3820:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3820 , 1, true);
            Write32(ctx.R13 + 0x00000024, ctx.R0);
        L28_020B3822:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3820 , 2, true);
            ctx.R0 = Word(ctx.R13 + 0x00000024);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B386A , true);
            goto L34_020B386A;

        L29_020B3826:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3820 , 4, true);
            ctx.R0 = ctx.R4;

            uint op020B3826A = ctx.R0;
            uint op020B3826B = 0x22;
            uint result020B3826 = op020B3826A - op020B3826B;
            ctx.N = (int)result020B3826 < 0;
            ctx.Z = result020B3826 == 0;
            ctx.C = op020B3826A >= op020B3826B;
            ctx.V = (int)((op020B3826A ^ op020B3826B) & (op020B3826A ^ result020B3826)) < 0;
            ctx.R0 = result020B3826;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998 , true);
            ctx.R14 = 0x020B382F;

            Recomp.PushActiveCall(0x020B382E);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B382E)) return;
        L30_020B382E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3820 , 3, true);
            // Slot SP+0x20 holds the last case's result.
            Write32(ctx.R13 + 0x00000020, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04 , true);
            ctx.R14 = 0x020B3835;

            Recomp.PushActiveCall(0x020B3834);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3834)) return;
        L31_020B3834:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3820 , 6, true) + CPUTiming.FetchCycles(0x020B3840 , 1, true);
            ctx.R1 = 0x00000020;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Write32(ctx.R0 + 0x00000004, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0x00000020);

            uint op020B3834A = ctx.R0;
            uint op020B3834B = 0x00000000;
            uint result020B3834 = op020B3834A - op020B3834B;
            ctx.N = (int)result020B3834 < 0;
            ctx.Z = result020B3834 == 0;
            ctx.C = op020B3834A >= op020B3834B;
            ctx.V = (int)((op020B3834A ^ op020B3834B) & (op020B3834A ^ result020B3834)) < 0;

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3868 , true);
                goto L33_020B3868;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3840 , 15, true) + CPUTiming.FetchCycles(0x020B3860 , 3, true);
            // 0x46 << 4 = 0x460, the same offset as the first case, but here +0x0C gets R4 (2)
            // instead of a constant.
            ctx.R0 = 0x00000046;
            ctx.R0 = (uint)(ctx.R0 << 4);
            Write32(ctx.R13 + 0x00000000, ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R0;
            Write32(ctx.R13 + 0x00000004, ctx.R0);
            ctx.R0 = 0x00000007;
            Write32(ctx.R13 + 0x00000008, ctx.R0);
            Write32(ctx.R13 + 0x0000000C, ctx.R4);
            ctx.R0 = 0x00000010;
            Write32(ctx.R13 + 0x00000010, ctx.R0);
            ctx.R0 = 0x00000000;
            Write32(ctx.R13 + 0x00000014, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x00000020);
            ctx.R2 = Word(ctx.R13 + 0x00000030);
            ctx.R3 = Word(ctx.R13 + 0x00000018);
            uint op020B3866A = ctx.R7;
            uint op020B3866B = 0x00000000;
            uint result020B3866 = op020B3866A + op020B3866B;
            ctx.N = (int)result020B3866 < 0;
            ctx.Z = result020B3866 == 0;
            ctx.C = result020B3866 < op020B3866A;
            ctx.V = (int)((op020B3866A ^ result020B3866) & (op020B3866B ^ result020B3866)) < 0;
            ctx.R1 = result020B3866;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C , true);
            ctx.R14 = 0x020B3867;

            Recomp.PushActiveCall(0x020B3866);
            FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3866)) return;
        L32_020B3866:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3860 , 1, true);
            Write32(ctx.R13 + 0x00000020, ctx.R0);
        L33_020B3868:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3860 , 1, true);
            ctx.R0 = Word(ctx.R13 + 0x00000020);
        // All six cases reach this point with their result in R0, which FUN_02059FEC receives as
        // its argument. The routine returns whatever R0 holds when FUN_02059FEC comes back.
        L34_020B386A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3860 , 2, true);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02059FEC , true);
            ctx.R14 = 0x020B386F;

            Recomp.PushActiveCall(0x020B386E);
            FUN_02059FEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B386E)) return;
        L35_020B386E:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3860 , 2, true);
            // Frees the 0x34 bytes of locals first, so SP points at the five words pushed in the
            // prologue.
            ctx.R13 = ctx.R13 + 0x00000034;
            uint addr_02000200 = ctx.R13;
            uint addr_02000202 = addr_02000200;
            // Restores R4-R7 in push order. The saved LR goes into a local because it is used as
            // the branch target, not restored to R14.
            ctx.R4 = Read32(addr_02000202 + 0x00000000);
            ctx.R5 = Read32(addr_02000202 + 0x00000004);
            ctx.R6 = Read32(addr_02000202 + 0x00000008);
            ctx.R7 = Read32(addr_02000202 + 0x0000000C);
            uint p02000208 = Read32(addr_02000202 + 0x00000010);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_02000202, 5, false);

            // SP is now back to its value at entry.
            ctx.R13 = addr_02000200 + 0x00000014;
            // The second argument is bit 0 of the popped address, whereas every call above passes
            // true.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(p02000208, (p02000208 & 1) != 0);
            // Popping the same return address the routine was entered with means an ordinary
            // return. That path only updates the CPSR below and leaves the method.
            if ((p02000208 & 0xFFFFFFFE) == p02000130) goto repush_02000130;
            uint switch_02000204 = p02000208 & 0xFFFFFFFE;
            // A popped address that matches one of this routine's labels continues inside the
            // routine, as a POP into PC would.
            switch (switch_02000204)
            {
                case 0x020B3698:
                    goto L0_020B3698;
                case 0x020B36B4:
                    goto L3_020B36B4;
                case 0x020B36CC:
                    goto L4_020B36CC;
                case 0x020B370E:
                    goto L8_020B370E;
                case 0x020B3710:
                    goto L9_020B3710;
                case 0x020B374C:
                    goto L13_020B374C;
                case 0x020B3750:
                    goto L14_020B3750;
                case 0x020B3794:
                    goto L18_020B3794;
                case 0x020B3798:
                    goto L19_020B3798;
                case 0x020B37DA:
                    goto L23_020B37DA;
                case 0x020B37DE:
                    goto L24_020B37DE;
                case 0x020B3822:
                    goto L28_020B3822;
                case 0x020B3826:
                    goto L29_020B3826;
                case 0x020B3868:
                    goto L33_020B3868;
                case 0x020B386A:
                    goto L34_020B386A;
                case 0x020B386E:
                    goto L35_020B386E;
            }
            // Unsigned wrap-around turns this into a single range check over
            // 0x020B3682..0x020B3877. For example, 0x020B3700 gives 0x7E and throws, while
            // 0x020B3680 gives 0xFFFFFFFE and passes on to IndirectJump.
            if (switch_02000204 - 0x020B3682 < 0x1F6)
            {
                throw Recomp.JumpError("FUN_020B3680", 0x020B3870, p02000208);
            }

            // R14 is captured before IndirectJump runs, and TailJump gets it together with the
            // entry return address.
            uint addr_02000300 = ctx.R14;
            Recomp.IndirectJump(ctx, p02000208);
            Recomp.TailJump(ctx, addr_02000300, p02000130);

        // Only CPSR bit 5 changes: 0xFFFFFFDF clears it, and it is then set from bit 0 of the
        // return address.
        repush_02000130:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((p02000208 & 1) << 5) & 0x20), 0xFF);
        }
    }
}
