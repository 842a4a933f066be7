/*
 * Runs a guest ARM9 routine over the shared RecompContext registers, guest Memory and the
 * Scheduler cycle counter, taking one value in R0 and leaving 1 or 0 in R0 when it runs to its
 * end. It builds a 128-byte stack frame, passes buffers in that frame to a chain of guest calls,
 * then sign-extends one byte result. If that byte is nonzero it returns 1 early. Otherwise it
 * searches a three-byte table for an entry reading as -1, records the argument's low byte there,
 * and makes further calls keyed on the entry index. Every guest call unwinds and later resumes
 * through the same Recomp protocol, and the epilogue pops the saved registers before either
 * returning or jumping to the popped address.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The argument arrives in R0 and is kept in R6 until L30 reuses R6. The result goes back
        /// in R0: 1 from the early path through L10, 0 from every path through L40. R4 to R7 are
        /// saved on the guest stack at entry and reloaded at L41.
        /// </summary>
        public static void FUN_02048998(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02048998);
            // Bit 0 is cleared so the check at L41 matches the popped return address whether or
            // not it carries the Thumb bit. This runs on every entry, resumed ones included, so a
            // resumed run compares against the R14 it was resumed with.
            uint entryReturn = ctx.R14 & ~1u;
            // With a pending resume, the stored address picks the label at that address, which is
            // either just after a guest call or a branch target. These jumps skip the prologue, so
            // SP, R4 to R7 and the frame in guest memory must still be as they were when the run
            // unwound. If no address matches, execution falls through to a fresh start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020489AC)) goto L0;
                if (Recomp.TakePendingResume(0x020489B8)) goto L1;
                if (Recomp.TakePendingResume(0x020489C0)) goto L2;
                if (Recomp.TakePendingResume(0x020489CC)) goto L3;
                if (Recomp.TakePendingResume(0x020489DE)) goto L4;
                if (Recomp.TakePendingResume(0x020489E4)) goto L5;
                if (Recomp.TakePendingResume(0x020489EA)) goto L6;
                if (Recomp.TakePendingResume(0x020489EE)) goto L7;
                if (Recomp.TakePendingResume(0x020489F2)) goto L8;
                if (Recomp.TakePendingResume(0x020489F8)) goto L9;
                if (Recomp.TakePendingResume(0x02048A02)) goto L10;
                if (Recomp.TakePendingResume(0x02048A06)) goto L11;
                if (Recomp.TakePendingResume(0x02048A0E)) goto L12;
                if (Recomp.TakePendingResume(0x02048A12)) goto L13;
                if (Recomp.TakePendingResume(0x02048A1C)) goto L14;
                if (Recomp.TakePendingResume(0x02048A20)) goto L15;
                if (Recomp.TakePendingResume(0x02048A2A)) goto L16;
                if (Recomp.TakePendingResume(0x02048A2E)) goto L17;
                if (Recomp.TakePendingResume(0x02048A36)) goto L18;
                if (Recomp.TakePendingResume(0x02048A4A)) goto L19;
                if (Recomp.TakePendingResume(0x02048A52)) goto L20;
                if (Recomp.TakePendingResume(0x02048A5C)) goto L21;
                if (Recomp.TakePendingResume(0x02048A60)) goto L22;
                if (Recomp.TakePendingResume(0x02048A62)) goto L23;
                if (Recomp.TakePendingResume(0x02048A6A)) goto L24;
                if (Recomp.TakePendingResume(0x02048A78)) goto L25;
                if (Recomp.TakePendingResume(0x02048A7E)) goto L26;
                if (Recomp.TakePendingResume(0x02048A84)) goto L27;
                if (Recomp.TakePendingResume(0x02048A8C)) goto L28;
                if (Recomp.TakePendingResume(0x02048A90)) goto L29;
                if (Recomp.TakePendingResume(0x02048A9C)) goto L30;
                if (Recomp.TakePendingResume(0x02048AA8)) goto L31;
                if (Recomp.TakePendingResume(0x02048AAE)) goto L32;
                if (Recomp.TakePendingResume(0x02048AB8)) goto L33;
                if (Recomp.TakePendingResume(0x02048AC8)) goto L34;
                if (Recomp.TakePendingResume(0x02048AD0)) goto L35;
                if (Recomp.TakePendingResume(0x02048AD6)) goto L36;
                if (Recomp.TakePendingResume(0x02048ADC)) goto L37;
                if (Recomp.TakePendingResume(0x02048AE2)) goto L38;
                if (Recomp.TakePendingResume(0x02048AE8)) goto L39;
                if (Recomp.TakePendingResume(0x02048AF4)) goto L40;
                if (Recomp.TakePendingResume(0x02048AF6)) goto L41;
            }
            // Charges fetch cycles for the opening instructions, then lets the Scheduler run any
            // due events before guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048980, 4, true) + CPUTiming.FetchCycles(0x020489A0, 6, true);
            Recomp.NoteBlock(ctx, 0x02048998);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02048998);
            }
            // Stores R4 to R7 and R14 as five words just below SP, lowest register at the lowest
            // address, in the same order the pop at L41 reads them back.
            uint oldSp = ctx.R13;
            uint saveBase = oldSp - 20;
            Memory.Write32(saveBase, ctx.R4);
            Memory.Write32(saveBase + 4, ctx.R5);
            Memory.Write32(saveBase + 8, ctx.R6);
            Memory.Write32(saveBase + 12, ctx.R7);
            Memory.Write32(saveBase + 16, ctx.R14);
            // The SequentialSaving amount for this five-word store is subtracted from the cycle
            // count; the pop at L41 does the same with its last argument false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 5, true);
            // After the next line the frame holds 108 bytes of locals from SP to SP+107, with the
            // saved words at SP+108 to SP+127. The locals used below are the area from SP, SP+28,
            // SP+40, SP+52 and SP+70.
            ctx.R13 = oldSp - 20;
            ctx.R13 -= 108;
            // After the += 2, R4 is SP+70. The argument moves to R6 because R0 is needed to pass
            // the first call's arguments.
            ctx.R4 = ctx.R13 + 68;
            ctx.R6 = ctx.R0;
            ctx.R4 += 2;
            ctx.R0 = ctx.R4;
            // Adding zero is a flag-setting copy: the sum equals lhs, so C and V come out false,
            // and the move below sets N and Z. The call is FUN_020765C0(SP+70, argument, 1).
            uint lhs0 = ctx.R6;
            uint rhs0 = 0;
            uint sum0 = lhs0 + rhs0;
            ctx.C = sum0 < lhs0;
            ctx.V = (int)((lhs0 ^ sum0) & (rhs0 ^ sum0)) < 0;
            ctx.R1 = sum0;
            uint mov0 = 1;
            ctx.N = (int)mov0 < 0;
            ctx.Z = mov0 == 0;
            ctx.R2 = mov0;
            // This call pattern repeats at every guest call below. It charges the jump and sets
            // R14 to the resume address with bit 0 set, the Thumb return marker. It then registers
            // the call site, calls, and pops it. The call-site address equals the label after the
            // call, so a later resume lands on that label.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020765C0, true);
            ctx.R14 = 0x020489AD;
            Recomp.PushActiveCall(0x020489AC);
            Funcs.FUN_020765C0(ctx);
            Recomp.PopActiveCall();
            // A bare return skips the epilogue, leaving the frame, SP and saved words in place for
            // a later resume at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020489AC))
            {
                return;
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489A0, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R4 = ctx.R13 + 52;
            uint lhs1 = ctx.R4;
            uint rhs1 = 0;
            uint sum1 = lhs1 + rhs1;
            ctx.C = sum1 < lhs1;
            ctx.V = (int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0;
            ctx.R1 = sum1;
            uint mov1 = 8;
            ctx.N = (int)mov1 < 0;
            ctx.Z = mov1 == 0;
            ctx.R2 = mov1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020751A4, true);
            ctx.R14 = 0x020489B9;
            Recomp.PushActiveCall(0x020489B8);
            Funcs.FUN_020751A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020489B8))
            {
                return;
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489A0, 4, true);
            // Calls FUN_02025A28 with R0 = 13 and R1 = SP+52, the same buffer given to the
            // previous call as its second argument.
            ctx.R0 = 13;
            uint lhs2 = ctx.R4;
            uint rhs2 = 0;
            uint sum2 = lhs2 + rhs2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < lhs2;
            ctx.V = (int)((lhs2 ^ sum2) & (rhs2 ^ sum2)) < 0;
            ctx.R1 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x020489C1;
            Recomp.PushActiveCall(0x020489C0);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020489C0))
            {
                return;
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489C0, 6, true);
            // Sets up FUN_020C9E54 with R0 = 21 and R1 = argument - 12. R5 is cleared and stays 0
            // until L8 decides whether the early exit at L10 is taken.
            ctx.R1 = ctx.R6;
            ctx.R0 = 21;
            uint lhs3 = ctx.R1;
            uint rhs3 = 12;
            uint diff3 = lhs3 - rhs3;
            ctx.C = lhs3 >= rhs3;
            ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ diff3)) < 0;
            ctx.R1 = diff3;
            uint mov3 = 0;
            ctx.N = (int)mov3 < 0;
            ctx.Z = mov3 == 0;
            ctx.R5 = mov3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E54, true);
            ctx.R14 = 0x020489CD;
            Recomp.PushActiveCall(0x020489CC);
            Funcs.FUN_020C9E54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020489CC))
            {
                return;
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489C0, 4, true);
            // Sign-extends the low byte of FUN_020C9E54's result into R4. For example, 0x000000FF
            // becomes 0xFFFFFFFF (-1), and 0x00000102 becomes 2. Only 1, 2 and 3 select L4, L5 and
            // L6; every other value goes straight to L8.
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = (uint)((int)ctx.R0 >> 24);
            // These compares set only Z, which is the only flag the branches read.
            uint test3a = ctx.R4 - 1;
            ctx.Z = test3a == 0;
            if (ctx.Z)
            {
                // For the value 1 the code only charges the branch and then falls into L4, the
                // next label.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020489DE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020489C0, 2, true);
                uint test3b = ctx.R4 - 2;
                ctx.Z = test3b == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020489E4, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020489C0, 2, true);
                uint test3c = ctx.R4 - 3;
                ctx.Z = test3c == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020489EA, true);
                    goto L6;
                }
                // Any other value, 0 or negative bytes included, skips the FUN_02025A28 call at L7
                // and reaches L8 with R5 still 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020489C0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020489F2, true);
                goto L8;
            }
        // L4, L5 and L6 each pass R0 = R5, which is still 0 here, and a different address in R1.
        // L4 and L5 jump to L7, while L6 falls into it.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489C0, 1, true) + CPUTiming.FetchCycles(0x020489E0, 2, true);
            uint lhs4 = ctx.R5;
            uint rhs4 = 0;
            uint sum4 = lhs4 + rhs4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < lhs4;
            ctx.V = (int)((lhs4 ^ sum4) & (rhs4 ^ sum4)) < 0;
            ctx.R0 = sum4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048AFC);
            ctx.R1 = 0x020FEDBA;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020489EE, true);
            goto L7;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 3, true);
            uint lhs5 = ctx.R5;
            uint rhs5 = 0;
            uint sum5 = lhs5 + rhs5;
            ctx.N = (int)sum5 < 0;
            ctx.Z = sum5 == 0;
            ctx.C = sum5 < lhs5;
            ctx.V = (int)((lhs5 ^ sum5) & (rhs5 ^ sum5)) < 0;
            ctx.R0 = sum5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B00);
            ctx.R1 = 0x020FEDC6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020489EE, true);
            goto L7;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B04);
            ctx.R1 = 0x020FEDCE;
            uint lhs6 = ctx.R5;
            uint rhs6 = 0;
            uint sum6 = lhs6 + rhs6;
            ctx.N = (int)sum6 < 0;
            ctx.Z = sum6 == 0;
            ctx.C = sum6 < lhs6;
            ctx.V = (int)((lhs6 ^ sum6) & (rhs6 ^ sum6)) < 0;
            ctx.R0 = sum6;
        // Shared call for the values 1 to 3: FUN_02025A28(0, the address chosen above).
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x020489F3;
            Recomp.PushActiveCall(0x020489F2);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020489F2))
            {
                return;
            }
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 2, true);
            // R4 is the sign-extended byte from L3, since nothing in this routine writes R4 in
            // between. A zero byte leaves R5 at 0. Any nonzero byte, including 1 to 3 and
            // negatives such as -1, sets R5 to 1.
            uint test8 = ctx.R4;
            ctx.Z = test8 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020489F8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 1, true);
                ctx.R5 = 1;
            }
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 2, true);
            // R5 = 0 continues at L11. R5 = 1 calls FUN_0203C160 with a constant and returns 1
            // through L10. For example, byte 0 goes to L11, while byte 2 goes through L5 and L7,
            // sets R5 to 1, and returns 1.
            uint lhs9 = ctx.R5;
            uint rhs9 = 0;
            uint diff9 = lhs9 - rhs9;
            ctx.N = (int)diff9 < 0;
            ctx.Z = diff9 == 0;
            ctx.C = lhs9 >= rhs9;
            ctx.V = (int)((lhs9 ^ rhs9) & (lhs9 ^ diff9)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048A06, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020489E0, 2, true) + CPUTiming.FetchCycles(0x02048A00, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B08);
            ctx.R0 = 472092551;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048A03;
            Recomp.PushActiveCall(0x02048A02);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A02))
            {
                return;
            }
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A00, 2, true);
            // Result 1 for the early path; L41 then releases the frame and returns.
            uint mov10 = 1;
            ctx.N = (int)mov10 < 0;
            ctx.Z = mov10 == 0;
            ctx.R0 = mov10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048AF6, true);
            goto L41;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A00, 4, true);
            // Calls FUN_02025A68(1, 3), then FUN_0203D770 with whatever R0 that call leaves.
            ctx.R0 = 1;
            uint mov11 = 3;
            ctx.N = (int)mov11 < 0;
            ctx.Z = mov11 == 0;
            ctx.R1 = mov11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x02048A0F;
            Recomp.PushActiveCall(0x02048A0E);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A0E))
            {
                return;
            }
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D770, true);
            ctx.R14 = 0x02048A13;
            Recomp.PushActiveCall(0x02048A12);
            Funcs.FUN_0203D770(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A12))
            {
                return;
            }
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A00, 2, true);
            // FUN_0203D770's result chooses the path. Any value but 3 goes straight to the table
            // search at L17. The value 3 first calls FUN_0203C160 and FUN_0203C2F8 and checks the
            // outcome.
            uint lhs13 = ctx.R0;
            uint rhs13 = 3;
            uint diff13 = lhs13 - rhs13;
            ctx.N = (int)diff13 < 0;
            ctx.Z = diff13 == 0;
            ctx.C = lhs13 >= rhs13;
            ctx.V = (int)((lhs13 ^ rhs13) & (lhs13 ^ diff13)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048A2E, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A00, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B0C);
            ctx.R0 = 2095318626;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048A1D;
            Recomp.PushActiveCall(0x02048A1C);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A1C))
            {
                return;
            }
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x02048A21;
            Recomp.PushActiveCall(0x02048A20);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A20))
            {
                return;
            }
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A20, 2, true);
            // If FUN_0203C2F8 returns 2, the table search is skipped and control goes to the
            // closing calls at L39. Otherwise FUN_02048B3C(0) is called.
            uint lhs15 = ctx.R0;
            uint rhs15 = 2;
            uint diff15 = lhs15 - rhs15;
            ctx.Z = diff15 == 0;
            ctx.C = lhs15 >= rhs15;
            ctx.V = (int)((lhs15 ^ rhs15) & (lhs15 ^ diff15)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048AE8, true);
                goto L39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A20, 3, true);
            uint mov15 = 0;
            ctx.N = (int)mov15 < 0;
            ctx.Z = mov15 == 0;
            ctx.R0 = mov15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048B3C, true);
            ctx.R14 = 0x02048A2B;
            Recomp.PushActiveCall(0x02048A2A);
            Funcs.FUN_02048B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A2A))
            {
                return;
            }
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A20, 2, true);
            // A nonzero result from FUN_02048B3C also goes to L39 and so returns 0. Zero falls
            // into the table search.
            uint lhs16 = ctx.R0;
            uint rhs16 = 0;
            uint diff16 = lhs16 - rhs16;
            ctx.Z = diff16 == 0;
            ctx.C = lhs16 >= rhs16;
            ctx.V = (int)((lhs16 ^ rhs16) & (lhs16 ^ diff16)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048AE8, true);
                goto L39;
            }
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A20, 4, true);
            // Sets up the table search. R4 is the index, R2 is the table base 0x0219F7D4, and R0 =
            // 0 - 1 = 0xFFFFFFFF, the value a 0xFF byte reads as after sign extension. The loop is
            // entered at its bottom test, L23, so an index of 0 is checked first.
            ctx.R4 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B10);
            ctx.R2 = 0x0219F7D4;
            ctx.R0 = ctx.R4 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048A62, true);
            goto L23;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A20, 3, true);
            // Events are checked on every iteration of this loop, not only on entry.
            Recomp.NoteBlock(ctx, 0x02048A36);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02048A36);
            }
            // The byte is sign-extended, so 0xFF reads as 0xFFFFFFFF and matches R0, while 0x05
            // reads as 5 and moves on through L22.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            uint test18 = ctx.R1 - ctx.R0;
            ctx.Z = test18 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048A60, true);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A20, 2, true) + CPUTiming.FetchCycles(0x02048A40, 5, true);
            // For a matching entry, stores the argument's low byte into it, then calls
            // FUN_020C9EC4(1, 21, argument - 12).
            Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R6);
            ctx.R2 = ctx.R6;
            ctx.R0 = 1;
            ctx.R1 = 21;
            uint lhs18 = ctx.R2;
            uint rhs18 = 12;
            uint diff18 = lhs18 - rhs18;
            ctx.N = (int)diff18 < 0;
            ctx.Z = diff18 == 0;
            ctx.C = lhs18 >= rhs18;
            ctx.V = (int)((lhs18 ^ rhs18) & (lhs18 ^ diff18)) < 0;
            ctx.R2 = diff18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EC4, true);
            ctx.R14 = 0x02048A4B;
            Recomp.PushActiveCall(0x02048A4A);
            Funcs.FUN_020C9EC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A4A))
            {
                return;
            }
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A40, 4, true);
            // The next two calls pass R0 = R4 + 12: FUN_0205E8FC(R4 + 12), then FUN_02077714(R4 +
            // 12, argument). For entry 1 that value is 13.
            ctx.R0 = ctx.R4;
            uint lhs19 = ctx.R0;
            uint rhs19 = 12;
            uint sum19 = lhs19 + rhs19;
            ctx.N = (int)sum19 < 0;
            ctx.Z = sum19 == 0;
            ctx.C = sum19 < lhs19;
            ctx.V = (int)((lhs19 ^ sum19) & (rhs19 ^ sum19)) < 0;
            ctx.R0 = sum19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E8FC, true);
            ctx.R14 = 0x02048A53;
            Recomp.PushActiveCall(0x02048A52);
            Funcs.FUN_0205E8FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A52))
            {
                return;
            }
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A40, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 12;
            uint lhs20 = ctx.R6;
            uint rhs20 = 0;
            uint sum20 = lhs20 + rhs20;
            ctx.N = (int)sum20 < 0;
            ctx.Z = sum20 == 0;
            ctx.C = sum20 < lhs20;
            ctx.V = (int)((lhs20 ^ sum20) & (rhs20 ^ sum20)) < 0;
            ctx.R1 = sum20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02077714, true);
            ctx.R14 = 0x02048A5D;
            Recomp.PushActiveCall(0x02048A5C);
            Funcs.FUN_02077714(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A5C))
            {
                return;
            }
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A40, 2, true);
            // R4 becomes the index plus 12, so 12, 13 or 14 when an entry matched, and L24 then
            // uses it.
            ctx.R4 += 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048A6A, true);
            goto L24;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A60, 1, true);
            // A mismatch advances to the next entry and retests the bound.
            ctx.R4 += 1;
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A60, 2, true);
            // N != V is the signed less-than result of R4 - 3, so indices 0, 1 and 2 are tested
            // and the loop stops after three entries.
            uint lhs23 = ctx.R4;
            uint rhs23 = 3;
            uint diff23 = lhs23 - rhs23;
            ctx.N = (int)diff23 < 0;
            ctx.V = (int)((lhs23 ^ rhs23) & (lhs23 ^ diff23)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048A36, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A60, 2, true);
            // If no entry matched, R4 = ~0 = 0xFFFFFFFF (-1), which L24 uses in place of 12 to 14.
            ctx.R4 = 0;
            ctx.R4 = ~ctx.R4;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A60, 7, true);
            // Computes R1 = 0x021A1B8C + R4 * 0x256 with wrapping arithmetic. For R4 = 12 the
            // product is 0x1C08 and R1 = 0x021A3794. For R4 = 0xFFFFFFFF the product wraps to
            // -0x256 and R1 = 0x021A1936. R1 goes with R0 = 13 to FUN_02025A28.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B14);
            ctx.R1 = 0x00000256;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B18);
            ctx.R2 = 0x021A1B8C;
            uint product24 = ctx.R4 * ctx.R1;
            ctx.R1 = product24;
            ctx.R0 = 13;
            uint lhs24 = ctx.R2;
            uint rhs24 = ctx.R1;
            uint sum24 = lhs24 + rhs24;
            ctx.N = (int)sum24 < 0;
            ctx.Z = sum24 == 0;
            ctx.C = sum24 < lhs24;
            ctx.V = (int)((lhs24 ^ sum24) & (rhs24 ^ sum24)) < 0;
            ctx.R1 = sum24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x02048A79;
            Recomp.PushActiveCall(0x02048A78);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A78))
            {
                return;
            }
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A60, 3, true);
            // Two calls to FUN_0203C0D8 follow, each with its own constant in R0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B1C);
            ctx.R0 = 3857536984;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048A7F;
            Recomp.PushActiveCall(0x02048A7E);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A7E))
            {
                return;
            }
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A60, 1, true) + CPUTiming.FetchCycles(0x02048A80, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B20);
            ctx.R0 = 2072625787;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048A85;
            Recomp.PushActiveCall(0x02048A84);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A84))
            {
                return;
            }
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A80, 4, true);
            // Calls FUN_0205EB14(R4, 1), with R4 still holding the value built for L24.
            uint lhs27 = ctx.R4;
            uint rhs27 = 0;
            uint sum27 = lhs27 + rhs27;
            ctx.C = sum27 < lhs27;
            ctx.V = (int)((lhs27 ^ sum27) & (rhs27 ^ sum27)) < 0;
            ctx.R0 = sum27;
            uint mov27 = 1;
            ctx.N = (int)mov27 < 0;
            ctx.Z = mov27 == 0;
            ctx.R1 = mov27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EB14, true);
            ctx.R14 = 0x02048A8D;
            Recomp.PushActiveCall(0x02048A8C);
            Funcs.FUN_0205EB14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A8C))
            {
                return;
            }
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A80, 2, true);
            // FUN_020B2EE0 gets the R0 that FUN_0205EB14 returned, and its own result becomes R1
            // at L29.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            ctx.R14 = 0x02048A91;
            Recomp.PushActiveCall(0x02048A90);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A90))
            {
                return;
            }
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A80, 6, true);
            // R5 and R6 are reused from here on: R5 = SP+40 and, in the next block, R6 = SP+28, so
            // the argument is no longer held in a register. The call is FUN_020B2B28(SP+40,
            // previous result, 0x020FDA2D).
            ctx.R5 = ctx.R13 + 40;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B24);
            ctx.R2 = 0x020FDA2D;
            uint lhs29 = ctx.R5;
            uint rhs29 = 0;
            uint sum29 = lhs29 + rhs29;
            ctx.N = (int)sum29 < 0;
            ctx.Z = sum29 == 0;
            ctx.C = sum29 < lhs29;
            ctx.V = (int)((lhs29 ^ sum29) & (rhs29 ^ sum29)) < 0;
            ctx.R0 = sum29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02048A9D;
            Recomp.PushActiveCall(0x02048A9C);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048A9C))
            {
                return;
            }
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048A80, 2, true) + CPUTiming.FetchCycles(0x02048AA0, 4, true);
            // Calls FUN_020B2B28(SP+28, SP+40, 0x020FDB54), then FUN_020B27D8(SP+28).
            ctx.R6 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B28);
            ctx.R2 = 0x020FDB54;
            ctx.R0 = ctx.R6;
            uint lhs30 = ctx.R5;
            uint rhs30 = 0;
            uint sum30 = lhs30 + rhs30;
            ctx.N = (int)sum30 < 0;
            ctx.Z = sum30 == 0;
            ctx.C = sum30 < lhs30;
            ctx.V = (int)((lhs30 ^ sum30) & (rhs30 ^ sum30)) < 0;
            ctx.R1 = sum30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02048AA9;
            Recomp.PushActiveCall(0x02048AA8);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AA8))
            {
                return;
            }
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AA0, 3, true);
            uint lhs31 = ctx.R6;
            uint rhs31 = 0;
            uint sum31 = lhs31 + rhs31;
            ctx.N = (int)sum31 < 0;
            ctx.Z = sum31 == 0;
            ctx.C = sum31 < lhs31;
            ctx.V = (int)((lhs31 ^ sum31) & (rhs31 ^ sum31)) < 0;
            ctx.R0 = sum31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27D8, true);
            ctx.R14 = 0x02048AAF;
            Recomp.PushActiveCall(0x02048AAE);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AAE))
            {
                return;
            }
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AA0, 2, true);
            // A nonzero result from FUN_020B27D8 skips the four calls in L32 to L35 and goes to
            // L36. Zero runs them first. Both paths meet at L36.
            uint lhs32 = ctx.R0;
            uint rhs32 = 0;
            uint diff32 = lhs32 - rhs32;
            ctx.N = (int)diff32 < 0;
            ctx.Z = diff32 == 0;
            ctx.C = lhs32 >= rhs32;
            ctx.V = (int)((lhs32 ^ rhs32) & (lhs32 ^ diff32)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048AD6, true);
                goto L36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AA0, 3, true);
            // Calls FUN_0205ECD8 with R4, the value from L24.
            uint lhs32b = ctx.R4;
            uint rhs32b = 0;
            uint sum32b = lhs32b + rhs32b;
            ctx.N = (int)sum32b < 0;
            ctx.Z = sum32b == 0;
            ctx.C = sum32b < lhs32b;
            ctx.V = (int)((lhs32b ^ sum32b) & (rhs32b ^ sum32b)) < 0;
            ctx.R0 = sum32b;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ECD8, true);
            ctx.R14 = 0x02048AB9;
            Recomp.PushActiveCall(0x02048AB8);
            Funcs.FUN_0205ECD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AB8))
            {
                return;
            }
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AA0, 4, true) + CPUTiming.FetchCycles(0x02048AC0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B2C);
            ctx.R1 = 0x021A77F0;
            // R7 = SP points at the area from SP up to SP+27 and is kept in R7 for the next three
            // calls. FUN_02038B3C gets (SP, the word read from 0x021A77F0, SP+40, SP+28).
            ctx.R7 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R7;
            ctx.R2 = ctx.R5;
            uint lhs33 = ctx.R6;
            uint rhs33 = 0;
            uint sum33 = lhs33 + rhs33;
            ctx.N = (int)sum33 < 0;
            ctx.Z = sum33 == 0;
            ctx.C = sum33 < lhs33;
            ctx.V = (int)((lhs33 ^ sum33) & (rhs33 ^ sum33)) < 0;
            ctx.R3 = sum33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x02048AC9;
            Recomp.PushActiveCall(0x02048AC8);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AC8))
            {
                return;
            }
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AC0, 4, true);
            // Calls FUN_0203CE5C(SP, R4), then FUN_02038B5C(SP).
            ctx.R0 = ctx.R7;
            uint lhs34 = ctx.R4;
            uint rhs34 = 0;
            uint sum34 = lhs34 + rhs34;
            ctx.N = (int)sum34 < 0;
            ctx.Z = sum34 == 0;
            ctx.C = sum34 < lhs34;
            ctx.V = (int)((lhs34 ^ sum34) & (rhs34 ^ sum34)) < 0;
            ctx.R1 = sum34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5C, true);
            ctx.R14 = 0x02048AD1;
            Recomp.PushActiveCall(0x02048AD0);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AD0))
            {
                return;
            }
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AC0, 3, true);
            uint lhs35 = ctx.R7;
            uint rhs35 = 0;
            uint sum35 = lhs35 + rhs35;
            ctx.N = (int)sum35 < 0;
            ctx.Z = sum35 == 0;
            ctx.C = sum35 < lhs35;
            ctx.V = (int)((lhs35 ^ sum35) & (rhs35 ^ sum35)) < 0;
            ctx.R0 = sum35;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x02048AD7;
            Recomp.PushActiveCall(0x02048AD6);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AD6))
            {
                return;
            }
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AC0, 3, true);
            // On either path from L32, SP+28 and then SP+40 are passed to FUN_020B2560. The
            // addresses are recomputed from SP rather than read from R6 and R5.
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02048ADD;
            Recomp.PushActiveCall(0x02048ADC);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048ADC))
            {
                return;
            }
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AC0, 2, true) + CPUTiming.FetchCycles(0x02048AE0, 1, true);
            ctx.R0 = ctx.R13 + 40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02048AE3;
            Recomp.PushActiveCall(0x02048AE2);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AE2))
            {
                return;
            }
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AE0, 3, true);
            // Calls FUN_0203C0D8 with another constant, then falls into L39, where the paths from
            // L15 and L16 rejoin.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B30);
            ctx.R0 = 210694893;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048AE9;
            Recomp.PushActiveCall(0x02048AE8);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AE8))
            {
                return;
            }
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AE0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B34);
            // Writes the halfword 1 at two bytes past the constant in R0, then reloads R0 with a
            // different constant for FUN_0203C0D8. Only the first constant is used as the write
            // address.
            ctx.R0 = 34590188;
            uint mov39 = 1;
            ctx.N = (int)mov39 < 0;
            ctx.Z = mov39 == 0;
            ctx.R1 = mov39;
            Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02048B38);
            ctx.R0 = 2464835406;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048AF5;
            Recomp.PushActiveCall(0x02048AF4);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048AF4))
            {
                return;
            }
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048AE0, 1, true);
            // Result 0 for every path through L39.
            uint mov40 = 0;
            ctx.N = (int)mov40 < 0;
            ctx.Z = mov40 == 0;
            ctx.R0 = mov40;
        L41:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02048AE0, 2, true));
            ctx.R13 += 108;
            uint popBase = ctx.R13;
            uint popAddr = popBase;
            ctx.R4 = Memory.Read32((popAddr));
            ctx.R5 = Memory.Read32((popAddr + 4));
            ctx.R6 = Memory.Read32((popAddr + 8));
            ctx.R7 = Memory.Read32((popAddr + 12));
            uint returnTarget = Memory.Read32((popAddr + 16));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 5, false);
            ctx.R13 = popBase + 20;
            // Bit 0 of the target selects the instruction-set flag the jump is charged with.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // In the usual case the popped address equals R14 at entry, ignoring bit 0, and
            // control returns to the C# caller through L42.
            if ((returnTarget & ~1u) == entryReturn)
            {
                goto L42;
            }
            uint localTarget = returnTarget & ~1u;
            // A popped address that is a label here is followed inside this method instead of
            // leaving it.
            switch (localTarget)
            {
                case 0x020489DE: goto L4;
                case 0x020489E4: goto L5;
                case 0x020489EA: goto L6;
                case 0x020489EE: goto L7;
                case 0x020489F2: goto L8;
                case 0x020489F8: goto L9;
                case 0x02048A06: goto L11;
                case 0x02048A2E: goto L17;
                case 0x02048A36: goto L18;
                case 0x02048A60: goto L22;
                case 0x02048A62: goto L23;
                case 0x02048A6A: goto L24;
                case 0x02048AD6: goto L36;
                case 0x02048AE8: goto L39;
                case 0x02048AF6: goto L41;
            }
            // Unsigned wrap makes this a single range test. Any non-label target from 0x0204899A
            // up to 0x02048B3B throws a JumpError. For example, 0x020489A0 gives 6 and throws,
            // while 0x02048B3C gives 418 and does not.
            if (localTarget - 0x0204899A < 418)
            {
                throw Recomp.JumpError("FUN_02048998", 0x02048AF8, returnTarget);
            }
            // For a target outside the routine, IndirectJump runs it, then TailJump gets the R14
            // read before that call together with entryReturn.
            uint callerReturn = ctx.R14;
            Recomp.IndirectJump(ctx, returnTarget);
            Recomp.TailJump(ctx, callerReturn, entryReturn);
        L42:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1) << 5), 255);
        }
    }
}
