/*
 * Runs one guest routine on the context's registers and stack, and charges cycles to the scheduler
 * as it goes. It calls FUN_020A532C on the argument in R0, then FUN_02032D04 on a 16-byte stack
 * block holding that call's result and the argument. The outcome, together with bit 3 of the
 * halfword at R4+36, picks one of two paths. One path updates that bit and makes two extra calls.
 * The other first polls a chain of calls until FUN_020272F8 returns nonzero. Both paths end by
 * calling FUN_02032B14 on three 320-byte-spaced entries starting at R4+388, then return zero in
 * R0. Each call site is also a resume point, so an unwinding callee can later re-enter here at the
 * label after its call.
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
            public static void FUN_02037364(RecompContext ctx)
            {
                Recomp.NoteEntry(33780580);
                // This is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to decide whether the return is
                // ordinary or needs the dispatch switch.
                uint r14_1 = ctx.R14 & ~1u;
                // On re-entry after an unwind, the first TakePendingResume that accepts its
                // address jumps straight to that label. This skips the prologue, so the stack
                // frame and registers must already be as they were when that point was left.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33780592u)) goto resume_33780592;
                    if (Recomp.TakePendingResume(33780612u)) goto resume_33780612;
                    if (Recomp.TakePendingResume(33780618u)) goto resume_33780618;
                    if (Recomp.TakePendingResume(33780636u)) goto resume_33780636;
                    if (Recomp.TakePendingResume(33780638u)) goto resume_33780638;
                    if (Recomp.TakePendingResume(33780650u)) goto resume_33780650;
                    if (Recomp.TakePendingResume(33780652u)) goto resume_33780652;
                    if (Recomp.TakePendingResume(33780658u)) goto resume_33780658;
                    if (Recomp.TakePendingResume(33780666u)) goto resume_33780666;
                    if (Recomp.TakePendingResume(33780670u)) goto resume_33780670;
                    if (Recomp.TakePendingResume(33780676u)) goto resume_33780676;
                    if (Recomp.TakePendingResume(33780680u)) goto resume_33780680;
                    if (Recomp.TakePendingResume(33780696u)) goto resume_33780696;
                    if (Recomp.TakePendingResume(33780708u)) goto resume_33780708;
                    if (Recomp.TakePendingResume(33780732u)) goto resume_33780732;
                    if (Recomp.TakePendingResume(33780742u)) goto resume_33780742;
                    if (Recomp.TakePendingResume(33780746u)) goto resume_33780746;
                    if (Recomp.TakePendingResume(33780764u)) goto resume_33780764;
                }
                // Each block start adds its fetch cost and then services the scheduler once Cycles
                // reaches NextEvent. The two loop heads, 658 and 746, repeat the same check, so
                // long polling still lets events run.
                Scheduler.Cycles += CPUTiming.FetchCycles(33780576u, 6, true);
                Recomp.NoteBlock(ctx, 33780580u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33780580u);
                // The prologue pushes R3–R7 and R14, which is six words or 24 bytes below the old
                // SP. The epilogue pops them in the same order and reads the return address from
                // the last slot.
                uint r13_2 = ctx.R13;
                uint r13_3 = r13_2 - 24u;
                Memory.Write32(r13_3, ctx.R3);
                Memory.Write32(r13_3 + 4u, ctx.R4);
                Memory.Write32(r13_3 + 8u, ctx.R5);
                Memory.Write32(r13_3 + 12u, ctx.R6);
                Memory.Write32(r13_3 + 16u, ctx.R7);
                Memory.Write32(r13_3 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 6, true);
                ctx.R13 = r13_2 - 24u;
                // A further 16 bytes of locals are reserved. They are used as four words at SP+0,
                // +4, +8 and +12.
                ctx.R13 -= 16u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33780776u);
                // R4 stays fixed for the whole routine as a base address. The halfword flag is at
                // R4+36 and the slot table starts at R4+68.
                ctx.R4 = 35244460u;
                // Adding zero copies R0 into R5 and sets N and Z from the value. Because the added
                // value is zero, it can never carry or overflow, so C and V always come out false;
                // the same holds for every later add of zero.
                uint r0_1 = ctx.R0;
                uint imm32_1 = 0u;
                uint r0_2 = r0_1 + imm32_1;
                ctx.N = (int)r0_2 < 0;
                ctx.Z = r0_2 == 0u;
                ctx.C = r0_2 < r0_1;
                ctx.V = ((r0_1 ^ r0_2) & (imm32_1 ^ r0_2)) >> 31 >= 1u;
                ctx.R5 = r0_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 33780593u;
                // Every call follows the same pattern. R14 is set to the next address with bit 0
                // set, and the resume address is pushed while the callee runs. If the callee is
                // unwinding, execution continues only when TryResumeAt accepts this site;
                // otherwise the routine returns at once.
                Recomp.PushActiveCall(33780592u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780592u)) return;
            resume_33780592:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780576u, 8, true) + CPUTiming.FetchCycles(33780608u, 2, true);
                // The locals are filled so that SP+0 and SP+8 hold the result of FUN_020A532C and
                // SP+4 and SP+12 hold the original argument, which is then in R5. FUN_02032D04
                // receives the block's address in R0 and zero in R1.
                ctx.R1 = ctx.R13;
                uint addr = ctx.R13 + 8u;
                Memory.Write32(addr, ctx.R0);
                uint r13 = ctx.R13;
                Memory.Write32(r13, ctx.R0);
                uint r0_3 = ctx.R1;
                uint imm32_2 = 0u;
                uint r0_4 = r0_3 + imm32_2;
                ctx.C = r0_4 < r0_3;
                ctx.V = ((r0_3 ^ r0_4) & (imm32_2 ^ r0_4)) >> 31 >= 1u;
                ctx.R0 = r0_4;
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13 + 12u, ctx.R5);
                Memory.Write32(ctx.R13 + 4u, ctx.R5);
                // R5 is cleared here and becomes 1 below only when FUN_02032D04 returns zero. From
                // this point R5 is a 0/1 flag that chooses the path and is later passed to
                // FUN_0205F074.
                uint r5 = 0u;
                ctx.N = (int)r5 < 0;
                ctx.Z = r5 == 0u;
                ctx.R5 = r5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33780613u;
                Recomp.PushActiveCall(33780612u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780612u)) return;
            resume_33780612:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 2, true);
                uint r0_5 = ctx.R0;
                ctx.Z = r0_5 == 0u;
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780618u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 1, true);
                    ctx.R5 = 1u;
                }
            resume_33780618:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 2, true);
                // When R5 is zero, the routine goes to the polling loop at 652. When R5 is 1, it
                // first tests the flag bit.
                uint r5_1 = ctx.R5;
                ctx.Z = r5_1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780652u, true);
                    goto resume_33780652;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 5, true);
                // Shifting left by 28 and then right by 31 isolates bit 3 of the halfword. For
                // example, a halfword of 12, which has bits 2 and 3 set, gives 0xC0000000 after
                // the left shift and then 1, so R0 ends up as 1.
                ctx.R0 = Loads.Halfword(ctx.R4 + 36u);
                ctx.R0 = ctx.R0 << 28;
                ctx.R0 = ctx.R0 >> 31;
                uint r0_7 = ctx.R0 - 1u;
                ctx.Z = r0_7 == 0u;
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780636u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 2, true);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780638u, true);
                    goto resume_33780638;
                }
            resume_33780636:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 1, true);
                ctx.R0 = 0u;
            resume_33780638:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780608u, 1, true) + CPUTiming.FetchCycles(33780640u, 1, true);
                uint r0_10 = ctx.R0;
                ctx.Z = r0_10 == 0u;
                // If bit 3 is already set, the update and the two calls after it are skipped, and
                // control goes straight to the slot loop at 742.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780742u, true);
                    goto resume_33780742;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 3, true);
                // R2 becomes the value to store into bit 3: 1 when R5 is nonzero, 0 otherwise. On
                // this path R5 is 1, so R2 is 1.
                ctx.R2 = 1u;
                uint r5_2 = ctx.R5;
                ctx.Z = r5_2 == 0u;
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780650u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 1, true);
                    ctx.R2 = 0u;
                }
            resume_33780650:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33780708u, true);
                goto resume_33780708;
            // The polling loop starts with R6 cleared and R7 pointing at a word that holds an
            // address. The first pass enters at 670, so FUN_020BDCB4 and FUN_020249A8 run only on
            // repeat passes.
            resume_33780652:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 3, true);
                ctx.R6 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33780780u);
                ctx.R7 = 35242192u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33780670u, true);
                goto resume_33780670;
            resume_33780658:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 4, true);
                Recomp.NoteBlock(ctx, 33780658u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33780658u);
                // Each repeat pass loads the word that R7 points to, adds 16, and passes the sum
                // in R0 to FUN_020BDCB4, before calling FUN_020249A8.
                ctx.R0 = Loads.Word(ctx.R7);
                uint r0_12 = ctx.R0;
                uint imm32_3 = 16u;
                uint r0_13 = r0_12 + imm32_3;
                ctx.N = (int)r0_13 < 0;
                ctx.Z = r0_13 == 0u;
                ctx.C = r0_13 < r0_12;
                ctx.V = ((r0_12 ^ r0_13) & (imm32_3 ^ r0_13)) >> 31 >= 1u;
                ctx.R0 = r0_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34331828u, true);
                ctx.R14 = 33780667u;
                Recomp.PushActiveCall(33780666u);
                Funcs.FUN_020BDCB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780666u)) return;
            resume_33780666:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33780671u;
                Recomp.PushActiveCall(33780670u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780670u)) return;
            resume_33780670:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780640u, 1, true) + CPUTiming.FetchCycles(33780672u, 2, true);
                // R6 is passed as R0 to FUN_020281F0. R6 is zero throughout the loop because it is
                // only set after the loop exits.
                uint r6 = ctx.R6;
                uint imm32_4 = 0u;
                uint r0_18 = r6 + imm32_4;
                ctx.N = (int)r0_18 < 0;
                ctx.Z = r0_18 == 0u;
                ctx.C = r0_18 < r6;
                ctx.V = ((r6 ^ r0_18) & (imm32_4 ^ r0_18)) >> 31 >= 1u;
                ctx.R0 = r0_18;
                Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
                ctx.R14 = 33780677u;
                Recomp.PushActiveCall(33780676u);
                Funcs.FUN_020281F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780676u)) return;
            resume_33780676:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780672u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33714936u, true);
                ctx.R14 = 33780681u;
                Recomp.PushActiveCall(33780680u);
                Funcs.FUN_020272F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780680u)) return;
            resume_33780680:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780672u, 2, true);
                uint r0_20 = ctx.R0;
                ctx.Z = r0_20 == 0u;
                // A zero result from FUN_020272F8 means the loop goes round again, and there is no
                // limit on the number of passes. Any nonzero result ends the loop.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780658u, true);
                    goto resume_33780658;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33780672u, 5, true);
                // After the loop, R6 is set to 1 only if bit 3 of the halfword at R4+36 is set,
                // using the same shift trick as above.
                ctx.R0 = Loads.Halfword(ctx.R4 + 36u);
                ctx.R0 = ctx.R0 << 28;
                ctx.R0 = ctx.R0 >> 31;
                uint r0_23 = ctx.R0 - 1u;
                ctx.Z = r0_23 == 0u;
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780696u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33780672u, 1, true);
                    ctx.R6 = 1u;
                }
            resume_33780696:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780672u, 2, true);
                uint r6_1 = ctx.R6;
                ctx.Z = r6_1 == 0u;
                // If bit 3 is clear, the routine skips the update and goes straight to the slot
                // loop.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780742u, true);
                    goto resume_33780742;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33780672u, 2, true) + CPUTiming.FetchCycles(33780704u, 1, true);
                // R2 is derived from R5 again. R5 is zero on this path, so R2 is 0, and the write
                // below clears bit 3.
                ctx.R2 = 1u;
                uint r5_3 = ctx.R5;
                ctx.Z = r5_3 == 0u;
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780708u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33780704u, 1, true);
                    ctx.R2 = 0u;
                }
            resume_33780708:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780704u, 12, true);
                // The halfword is read again, bit 3 is cleared with a mask of 8, and then bit 0 of
                // R2 is placed in bit 3. For example, R2 = 1 stays 1 after the 16-bit shifts,
                // becomes 0x80000000 after the left shift by 31, and becomes 8 after the right
                // shift by 28. All other bits of the halfword are kept.
                ctx.R0 = Loads.Halfword(ctx.R4 + 36u);
                ctx.R1 = 8u;
                uint r0_25 = ctx.R0;
                uint r1_1 = ctx.R1;
                ctx.R0 = r0_25 & ~r1_1;
                ctx.R1 = ctx.R2 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 28;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4 + 36u, (ushort)ctx.R0);
                // R5 is passed in R0 to FUN_0205F074, so that call sees 1 on the first path and 0
                // on the polling path.
                uint r5_4 = ctx.R5;
                uint imm32_5 = 0u;
                uint r0_27 = r5_4 + imm32_5;
                ctx.N = (int)r0_27 < 0;
                ctx.Z = r0_27 == 0u;
                ctx.C = r0_27 < r5_4;
                ctx.V = ((r5_4 ^ r0_27) & (imm32_5 ^ r0_27)) >> 31 >= 1u;
                ctx.R0 = r0_27;
                Scheduler.Cycles += CPUTiming.JumpCycles(33943668u, true);
                ctx.R14 = 33780733u;
                Recomp.PushActiveCall(33780732u);
                Funcs.FUN_0205F074(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780732u)) return;
            resume_33780732:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780704u, 2, true) + CPUTiming.FetchCycles(33780736u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33780784u);
                // FUN_02032B14 is called on a fixed address with R1 and R2 both zero. This call is
                // made only on the paths that rewrote bit 3.
                ctx.R0 = 35244528u;
                ctx.R1 = 0u;
                uint r2 = 0u;
                ctx.N = (int)r2 < 0;
                ctx.Z = r2 == 0u;
                ctx.R2 = r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
                ctx.R14 = 33780743u;
                Recomp.PushActiveCall(33780742u);
                Funcs.FUN_02032B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780742u)) return;
            resume_33780742:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780736u, 2, true);
                // The slot loop runs R5 from 1 up to 3 and passes R6, which is zero, as both R1
                // and R2. Slot 0 is not touched here.
                ctx.R5 = 1u;
                ctx.R6 = 0u;
            resume_33780746:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780736u, 9, true);
                Recomp.NoteBlock(ctx, 33780746u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33780746u);
                // The address is R4 + 68 + R5*320, since (R5<<2)+R5 is 5*R5 and shifting by 6
                // multiplies by 64. With R5 = 1, 2 and 3 this gives R4+388, R4+708 and R4+1028.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R0 << 6;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = ctx.R0 + 68u;
                ctx.R1 = ctx.R6;
                uint r6_2 = ctx.R6;
                uint imm32_6 = 0u;
                uint r2_1 = r6_2 + imm32_6;
                ctx.N = (int)r2_1 < 0;
                ctx.Z = r2_1 == 0u;
                ctx.C = r2_1 < r6_2;
                ctx.V = ((r6_2 ^ r2_1) & (imm32_6 ^ r2_1)) >> 31 >= 1u;
                ctx.R2 = r2_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
                ctx.R14 = 33780765u;
                Recomp.PushActiveCall(33780764u);
                Funcs.FUN_02032B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780764u)) return;
            resume_33780764:
                Scheduler.Cycles += CPUTiming.FetchCycles(33780736u, 2, true) + CPUTiming.FetchCycles(33780768u, 1, true);
                uint r5_6 = ctx.R5 + 1u;
                ctx.R5 = r5_6;
                uint r5_7 = ctx.R5;
                uint imm32_7 = 4u;
                // This is a signed R5 < 4 test, because N differing from V means less than. After
                // the increments to 2 and 3 the loop repeats, and at 4 it falls through, so there
                // are exactly three calls.
                uint r1_5 = r5_7 - imm32_7;
                ctx.N = (int)r1_5 < 0;
                ctx.V = ((r5_7 ^ imm32_7) & (r5_7 ^ r1_5)) >> 31 >= 1u;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780746u, true);
                    goto resume_33780746;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33780768u, 3, true);
                // The return value is R6, which was zeroed at 742 just before the slot loop.
                uint r6_3 = ctx.R6;
                uint imm32_8 = 0u;
                uint r0_56 = r6_3 + imm32_8;
                ctx.N = (int)r0_56 < 0;
                ctx.Z = r0_56 == 0u;
                ctx.C = r0_56 < r6_3;
                ctx.V = ((r6_3 ^ r0_56) & (imm32_8 ^ r0_56)) >> 31 >= 1u;
                ctx.R0 = r0_56;
                // Freeing the 16 local bytes brings SP back to the saved registers. They are
                // popped in push order, and the slot that held R14 is read back as the return
                // target.
                ctx.R13 = ctx.R13 + 16u;
                uint r13_54 = ctx.R13;
                uint r13_55 = r13_54;
                ctx.R3 = Memory.Read32(r13_55);
                ctx.R4 = Memory.Read32(r13_55 + 4u);
                ctx.R5 = Memory.Read32(r13_55 + 8u);
                ctx.R6 = Memory.Read32(r13_55 + 12u);
                ctx.R7 = Memory.Read32(r13_55 + 16u);
                uint r15 = Memory.Read32(r13_55 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_55, 6, false);
                ctx.R13 = r13_54 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1u) != 0u);
                // A popped address equal to the caller's return address is the normal return. Any
                // other address is dispatched: addresses of labels inside this routine jump back
                // into it.
                if ((r15 & ~1u) != r14_1)
                {
                    uint r14_2;
                    switch (r15 & ~1u)
                    {
                        case 33780618: goto resume_33780618;
                        case 33780636: goto resume_33780636;
                        case 33780638: goto resume_33780638;
                        case 33780650: goto resume_33780650;
                        case 33780652: goto resume_33780652;
                        case 33780658: goto resume_33780658;
                        case 33780670: goto resume_33780670;
                        case 33780696: goto resume_33780696;
                        case 33780708: goto resume_33780708;
                        case 33780742: goto resume_33780742;
                        case 33780746: goto resume_33780746;
                        default:
                            // The unsigned subtraction wraps targets below 33780582 to huge
                            // values, so one comparison checks both ends of the routine's range. A
                            // target inside that range with no label throws.
                            if ((r15 & ~1u) - 33780582u < 206u)
                                throw Recomp.JumpError("FUN_02037364", 33780774u, r15);
                            // A target outside the routine is reached with IndirectJump. TailJump
                            // then receives the R14 from before that jump and the original return
                            // address.
                            r14_2 = ctx.R14;
                            Recomp.IndirectJump(ctx, r15);
                            Recomp.TailJump(ctx, r14_2, r14_1);
                            break;
                    }
                }
                // This copies bit 0 of the popped address into CPSR bit 5 so the processor state
                // matches the return address.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (r15 & 1u) << 5, 255);
            }
        }
    }
}
