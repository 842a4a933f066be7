/*
 * Runs one guest ARM9 routine against a RecompContext. It saves R4–R6 and the return address on
 * the guest stack and keeps the incoming R0 in R5. It then makes a chain of guest calls whose R0
 * results pick one of several exits. Each call site sets R14, brackets the call with
 * PushActiveCall/PopActiveCall, and returns early when an unwind cannot resume there; a later
 * entry with a pending resume jumps straight back to the matching label. Fetch, word-read, jump
 * and stack-transfer costs are added to Scheduler.Cycles as the code runs, and each exit restores
 * R4–R6 and sets R0 to 1, to R6 or to R4.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads its argument from R0 and leaves its result in R0. On the exits, R4–R6 are reloaded
        /// from the stack and R13 is raised by the same 16 bytes it was lowered. R0, R1, R14, the
        /// condition flags and whatever memory the callees write stay changed.
        /// </summary>
        public static void FUN_0204F124(LibRecomp.RecompContext ctx)
        {
            // Records entry at this routine's own address; the same value is passed to NoteBlock
            // and HandleEvents below.
            LibRecomp.ARM9.Recomp.NoteEntry(33878308u);
            // The caller's return address with bit 0 cleared. Each exit compares the return
            // address it pops against this value to tell a plain return from any other jump.
            uint r14 = ctx.R14 &(~1U);
            // Set when an earlier unwind stopped inside this routine. Each decimal constant equals
            // the hex address in its label; for example 33878316 is 0x0204F12C. The first
            // TakePendingResume that returns true picks the label where execution continues.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878316u)) goto L_0204F12C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878324u)) goto L_0204F134;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878334u)) goto L_0204F13E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878342u)) goto L_0204F146;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878348u)) goto L_0204F14C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878352u)) goto L_0204F150;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878362u)) goto L_0204F15A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878366u)) goto L_0204F15E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878382u)) goto L_0204F16E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878388u)) goto L_0204F174;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878392u)) goto L_0204F178;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878396u)) goto L_0204F17C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878400u)) goto L_0204F180;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878410u)) goto L_0204F18A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878414u)) goto L_0204F18E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878430u)) goto L_0204F19E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878436u)) goto L_0204F1A4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878440u)) goto L_0204F1A8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878444u)) goto L_0204F1AC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878450u)) goto L_0204F1B2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878460u)) goto L_0204F1BC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878470u)) goto L_0204F1C6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878480u)) goto L_0204F1D0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878484u)) goto L_0204F1D4;
                // The list has 25 entries: the address of each of the 20 call sites below, plus
                // five labels that are reached by branches rather than after a call.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33878494u)) goto L_0204F1DE;
            }
            // Charges the fetch cost of the first four instructions before the block is noted.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878304u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33878308u);
            // Pending events run only once Cycles has reached NextEvent, so they are serviced here
            // at block entry rather than between the later steps.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33878308u);
            }
            // Despite its name, addr_33878312 holds the incoming stack pointer. The four words go
            // from 16 bytes below it upward: R4 at the lowest address and the return address at
            // the highest, which is the order every exit reads them back.
            uint addr_33878312 = ctx.R13;
            uint r132 = addr_33878312-16;
            NTRModern.ARM9.Memory.Write32(r132, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r132+4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(r132+8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(r132+12, ctx.R14);
            // The four stores are charged as one sequential transfer, so the amount
            // SequentialSaving returns is taken off the total. R13 is lowered only after the
            // stores, and so it ends up pointing at the saved R4.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_33878312-16, 4, true);
            ctx.R13 = addr_33878312-16;
            // Keeps the argument in R5 for the later calls and the final comparison. Because rd
            // equals R0, C and V always come out false, while N and Z follow the copied value.
            uint rd = ctx.R0 +0;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.C = rd < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ rd) & (0u ^ rd)) < 0;
            ctx.R5 = rd;
            // Each call site follows the same pattern. It charges the jump to the callee's
            // address, then sets R14 to the address after the call with bit 0 set; here 33878317
            // is 33878316 + 1. It then pushes the even address as the active call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805472u, true);
            ctx.R14 = 33878317u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878316u);
            Funcs.FUN_0203D4A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt declines this address, the routine
            // returns at once, before R4–R6 and R13 are restored from the stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878316u))
                return;
            // The first callee's R0 result is kept in R4. Later steps pass it to FUN_02025A68 and
            // compare against it after FUN_02075834.
            L_0204F12C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878304u, 4, true);
            uint r4_1 = ctx.R0 +0;
            ctx.N = (int)r4_1 < 0;
            ctx.Z = r4_1 == 0;
            ctx.C = r4_1 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ r4_1) & (0u ^ r4_1)) < 0;
            ctx.R4 = r4_1;
            // Charges a word read at 33878500, then places that word's value into R0 directly as
            // the argument for FUN_0203C0D8.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878500u);
            ctx.R0 = 3984916040u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33878325u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878324u);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878324u))
                return;
            L_0204F134:;
            // Sets up FUN_0204EC88 with R0 = 0 and R1 = the saved argument. R6 is zeroed here, and
            // two of the exits later return R6. C and V come from the R1 move, and N and Z from
            // the R6 move, because the R6 move is the last step to set them.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878304u, 5, true);
            ctx.R0 = 0u;
            uint r1_1 = ctx.R5 +0;
            ctx.C = r1_1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ r1_1) & (0u ^ r1_1)) < 0;
            ctx.R1 = r1_1;
            uint r6_1 = 0u;
            ctx.N = (int)r6_1 < 0;
            ctx.Z = r6_1 == 0;
            ctx.R6 = r6_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33877128u, true);
            ctx.R14 = 33878335u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878334u);
            Funcs.FUN_0204EC88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878334u))
                return;
            L_0204F13E:;
            // This step's instructions span two fetch base addresses 32 apart, so one term counts
            // one instruction and the other counts three.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878304u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 3, true);
            // Calls FUN_02025A68 with R0 = 12 and R1 = the R4 result of the first call.
            ctx.R0 = 12u;
            uint r1_3 = ctx.R4 +0;
            ctx.N = (int)r1_3 < 0;
            ctx.Z = r1_3 == 0;
            ctx.C = r1_3 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ r1_3) & (0u ^ r1_3)) < 0;
            ctx.R1 = r1_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33878343u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878342u);
            Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878342u))
                return;
            L_0204F146:;
            // Loads another word constant into R0 for FUN_0203C160. FUN_0203C2F8 is then called
            // without setting up any register, and its R0 result is tested for 2.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878504u);
            ctx.R0 = 842695277u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33878349u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878348u);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878348u))
                return;
            L_0204F14C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33878353u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878352u);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878352u))
                return;
            L_0204F150:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 2, true);
            // Compares that result with 2. Any other value, for example 0 or 3, leaves Z clear and
            // goes to L_0204F17C. Only a result of 2 runs a second FUN_0203C160/FUN_0203C2F8 pair
            // with a different constant.
            uint cmpOp4 = ctx.R0-2;
            ctx.N = (int)cmpOp4 < 0;
            ctx.Z = cmpOp4 == 0;
            ctx.C = ctx.R0 >= 2;
            ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ cmpOp4)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878396u, true);
                goto L_0204F17C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878508u);
            ctx.R0 = 2370009005u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33878363u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878362u);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878362u))
                return;
            L_0204F15A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33878367u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878366u);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878366u))
                return;
            L_0204F15E:;
            // Second test for 2. N is not written here because both the branch target and the
            // fall-through set N before anything reads it. A result other than 2 goes to
            // L_0204F178, which returns R6.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878336u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33878368u, 1, true);
            uint cmpOp8 = ctx.R0-2;
            ctx.Z = cmpOp8 == 0;
            ctx.C = ctx.R0 >= 2;
            ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ cmpOp8)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878392u, true);
                goto L_0204F178;
            }
            // A result of 2 loads a constant address into R0 and writes the halfword 1 at that
            // address plus 2. It then calls FUN_0203C0D8 with a further word constant.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878368u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878512u);
            ctx.R0 = 34590188u;
            uint r1_6 = 1u;
            ctx.N = (int)r1_6 < 0;
            ctx.Z = r1_6 == 0;
            ctx.R1 = r1_6;
            // Only the low 16 bits of R1 are stored; with R1 = 1 the stored halfword is 0x0001.
            NTRModern.ARM9.Memory.Write16(ctx.R0+2, (ushort)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878516u);
            ctx.R0 = 2592329438u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33878383u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878382u);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878382u))
                return;
            L_0204F16E:;
            // Calls FUN_0205C264 with R0 copied from R6, which this routine zeroed before the
            // first FUN_0204EC88 call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878368u, 3, true);
            uint r0_25 = ctx.R6 +0;
            ctx.N = (int)r0_25 < 0;
            ctx.Z = r0_25 == 0;
            ctx.C = r0_25 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ r0_25) & (0u ^ r0_25)) < 0;
            ctx.R0 = r0_25;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33878389u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878388u);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878388u))
                return;
            L_0204F174:;
            // Exit that returns 1. Besides the fetch cost, one flat cycle is added for this step.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33878368u, 2, true);
            uint r0_28 = 1u;
            ctx.N = (int)r0_28 < 0;
            ctx.Z = r0_28 == 0;
            ctx.R0 = r0_28;
            // Restores R4–R6 and the return address from the four words at the current R13, then
            // raises R13 by 16. This matches the entry push only when R13 is back at the value it
            // held after that push.
            uint addr_33878500 = ctx.R13;
            uint addr_33878500m16 = addr_33878500;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_33878500m16);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_33878500m16+4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_33878500m16+8);
            uint r142 = NTRModern.ARM9.Memory.Read32(addr_33878500m16+12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_33878500, 4, false);
            ctx.R13 = addr_33878500+16;
            // Charges the return jump, passing whether bit 0 of the popped address is set.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r142, (r142 & 1) == 1);
            // A popped address equal to the entry return address, both with bit 0 cleared, is the
            // plain return. That case skips this block and goes to the CPSR update below.
            if ((r142 & ~1u) != r14)
            {
                // Otherwise, an address that matches one of seven labels in this routine continues
                // there instead of returning. Each case is a label's hex address in decimal; for
                // example 33878392 is 0x0204F178.
                switch ((r142 & ~1u))
                {
                    case 33878392u: goto L_0204F178;
                    case 33878396u: goto L_0204F17C;
                    case 33878440u: goto L_0204F1A8;
                    case 33878444u: goto L_0204F1AC;
                    case 33878480u: goto L_0204F1D0;
                    case 33878484u: goto L_0204F1D4;
                    case 33878494u: goto L_0204F1DE;
                    default: break;
                }
                // Any other address inside the routine's span is not an enterable label and raises
                // JumpError. The unsigned subtraction tests both ends in one comparison: 33878310
                // gives 0 and passes, and 33878531 gives 221 and passes. 33878532 gives 222 and
                // fails, and anything below 33878310 wraps to a value near 2^32 and fails.
                if ((r142 & ~1u) - 33878310u < 222u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204F124", 33878390u, r142);
                // Addresses outside the routine are run through IndirectJump. TailJump then
                // receives the ctx.R14 value captured before that call, together with the entry
                // return address.
                uint returnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r142);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, r14);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r142 & 1) << 5), 0xFF); // UpdateControlFlags
            return;
            L_0204F178:;
            // Exit that returns R6, reached when the second FUN_0203C2F8 result is not 2. It
            // restores and dispatches like the exit above but reports its own address to
            // JumpError.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33878368u, 2, true);
            uint r0_30 = ctx.R6 +0;
            ctx.N = (int)r0_30 < 0;
            ctx.Z = r0_30 == 0;
            ctx.C = r0_30 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ r0_30) & (0u ^ r0_30)) < 0;
            ctx.R0 = r0_30;
            // Reads the saved registers from the current R13, as in the other exits.
            uint addr_33878500_1 = ctx.R13;
            uint addr_33878500m16_1 = addr_33878500_1;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_1);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_1+4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_1+8);
            uint r14_1 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_1+12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_33878500_1, 4, false);
            ctx.R13 = addr_33878500_1+16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_1, (r14_1 & 1) == 1);
            if ((r14_1 & ~1u) != r14)
            {
                switch ((r14_1 & ~1u))
                {
                    case 33878392u: goto L_0204F178;
                    case 33878396u: goto L_0204F17C;
                    case 33878440u: goto L_0204F1A8;
                    case 33878444u: goto L_0204F1AC;
                    case 33878480u: goto L_0204F1D0;
                    case 33878484u: goto L_0204F1D4;
                    case 33878494u: goto L_0204F1DE;
                    default: break;
                }
                if ((r14_1 & ~1u) - 33878310u < 222u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204F124", 33878394u, r14_1);
                uint returnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, r14);
            }
            // Copies bit 0 of the popped address into CPSR bit 5, as at the other exits.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_1 & 1) << 5), 0xFF); // UpdateControlFlags
            return;
            L_0204F17C:;
            // Reached when the first FUN_0203C2F8 result is not 2, or through a popped address
            // equal to 33878396. On the branch path, R0 still holds that result when FUN_0204F17C…
            // when FUN_02075834 is called.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878368u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34035764u, true);
            ctx.R14 = 33878401u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878400u);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878400u))
                return;
            L_0204F180:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878400u, 2, true);
            // Unsigned compare of FUN_02075834's result with R4. C is set when R0 >= R4, for
            // example R0 = 5 with R4 = 3, and execution then skips to L_0204F1AC. R0 = 2 with R4 =
            // 3 leaves C clear and runs the query pair below.
            uint cmpOp16 = ctx.R0-ctx.R4;
            ctx.N = (int)cmpOp16 < 0;
            ctx.Z = cmpOp16 == 0;
            ctx.C = ctx.R0 >= ctx.R4;
            ctx.V = (int)((ctx.R0 ^ ctx.R4) & (ctx.R0 ^ cmpOp16)) < 0;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878444u, true);
                goto L_0204F1AC;
            }
            // Third FUN_0203C160/FUN_0203C2F8 pair, with its own constant in R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878400u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878520u);
            ctx.R0 = 4198778683u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33878411u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878410u);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878410u))
                return;
            L_0204F18A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878400u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33878415u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878414u);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878414u))
                return;
            L_0204F18E:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878400u, 2, true);
            // A result other than 2 goes to L_0204F1A8, which returns R6. A result of 2 stores the
            // halfword 1, calls FUN_0203C0D8 and then FUN_0205C264, and returns 1.
            uint cmpOp24 = ctx.R0-2;
            ctx.Z = cmpOp24 == 0;
            ctx.C = ctx.R0 >= 2;
            ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ cmpOp24)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878440u, true);
                goto L_0204F1A8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878400u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878512u);
            ctx.R0 = 34590188u;
            uint r1_12 = 1u;
            ctx.N = (int)r1_12 < 0;
            ctx.Z = r1_12 == 0;
            ctx.R1 = r1_12;
            NTRModern.ARM9.Memory.Write16(ctx.R0+2, (ushort)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878516u);
            ctx.R0 = 2592329438u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33878431u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878430u);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878430u))
                return;
            L_0204F19E:;
            // Two fetch terms again, because this step crosses from one fetch base to the next.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878400u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33878432u, 2, true);
            uint r0_51 = ctx.R6 +0;
            ctx.N = (int)r0_51 < 0;
            ctx.Z = r0_51 == 0;
            ctx.C = r0_51 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ r0_51) & (0u ^ r0_51)) < 0;
            ctx.R0 = r0_51;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33878437u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878436u);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878436u))
                return;
            L_0204F1A4:;
            // Exit that returns 1 after the third query pair. It uses the same sequence as the
            // earlier exit that returns 1, with its own JumpError address.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33878432u, 2, true);
            uint r0_54 = 1u;
            ctx.N = (int)r0_54 < 0;
            ctx.Z = r0_54 == 0;
            ctx.R0 = r0_54;
            uint addr_33878500_2 = ctx.R13;
            uint addr_33878500m16_2 = addr_33878500_2;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_2);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_2+4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_2+8);
            uint r14_2 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_2+12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_33878500_2, 4, false);
            ctx.R13 = addr_33878500_2+16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_2, (r14_2 & 1) == 1);
            if ((r14_2 & ~1u) != r14)
            {
                switch ((r14_2 & ~1u))
                {
                    case 33878392u: goto L_0204F178;
                    case 33878396u: goto L_0204F17C;
                    case 33878440u: goto L_0204F1A8;
                    case 33878444u: goto L_0204F1AC;
                    case 33878480u: goto L_0204F1D0;
                    case 33878484u: goto L_0204F1D4;
                    case 33878494u: goto L_0204F1DE;
                    default: break;
                }
                if ((r14_2 & ~1u) - 33878310u < 222u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204F124", 33878438u, r14_2);
                uint returnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, r14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_2 & 1) << 5), 0xFF); // UpdateControlFlags
            return;
            L_0204F1A8:;
            // Exit that returns R6 after the third query pair gives a result other than 2.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33878432u, 2, true);
            uint r0_55 = ctx.R6 +0;
            ctx.N = (int)r0_55 < 0;
            ctx.Z = r0_55 == 0;
            ctx.C = r0_55 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ r0_55) & (0u ^ r0_55)) < 0;
            ctx.R0 = r0_55;
            uint addr_33878500_4 = ctx.R13;
            uint addr_33878500m16_4 = addr_33878500_4;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_4+4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_4+8);
            uint r14_4 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_4+12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_33878500_4, 4, false);
            ctx.R13 = addr_33878500_4+16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_4, (r14_4 & 1) == 1);
            if ((r14_4 & ~1u) != r14)
            {
                switch ((r14_4 & ~1u))
                {
                    case 33878392u: goto L_0204F178;
                    case 33878396u: goto L_0204F17C;
                    case 33878440u: goto L_0204F1A8;
                    case 33878444u: goto L_0204F1AC;
                    case 33878480u: goto L_0204F1D0;
                    case 33878484u: goto L_0204F1D4;
                    case 33878494u: goto L_0204F1DE;
                    default: break;
                }
                if ((r14_4 & ~1u) - 33878310u < 222u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204F124", 33878442u, r14_4);
                uint returnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, r14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_4 & 1) << 5), 0xFF); // UpdateControlFlags
            return;
            L_0204F1AC:;
            // Passes the negated R4 to FUN_02075840, with unsigned wrap-around: R4 = 3 gives
            // 0xFFFFFFFD. C is set only when R4 is 0, because that is the only case with no
            // borrow.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878432u, 3, true);
            uint r0_56 = 0u -ctx.R4;
            ctx.N = (int)r0_56 < 0;
            ctx.Z = r0_56 == 0;
            ctx.C = 0u >= ctx.R4;
            ctx.V = (int)((0u ^ ctx.R4) & (0u ^ r0_56)) < 0;
            ctx.R0 = r0_56;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34035776u, true);
            ctx.R14 = 33878451u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878450u);
            Funcs.FUN_02075840(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878450u))
                return;
            L_0204F1B2:;
            // Sets R4 to 1, the value the final exit returns if the later branch to L_0204F1D4 is
            // taken. It then calls FUN_0204EC88 with R0 = 1 and R1 = the saved argument; the
            // earlier call used R0 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878432u, 5, true);
            ctx.R4 = 1u;
            ctx.R0 = 1u;
            uint r1_19 = ctx.R5 +0;
            ctx.N = (int)r1_19 < 0;
            ctx.Z = r1_19 == 0;
            ctx.C = r1_19 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ r1_19) & (0u ^ r1_19)) < 0;
            ctx.R1 = r1_19;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33877128u, true);
            ctx.R14 = 33878461u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878460u);
            Funcs.FUN_0204EC88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878460u))
                return;
            L_0204F1BC:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878432u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 1, true);
            // Compares the saved argument with R4 - 2. With R4 holding the 1 set above, that is
            // 0xFFFFFFFF. An argument of 0xFFFFFFFF (-1 as signed) therefore jumps to L_0204F1D4,
            // while any other argument goes on to call FUN_0203D4A0.
            ctx.R0 = ctx.R4 - 2;
            uint cmpOp44 = ctx.R5-ctx.R0;
            ctx.N = (int)cmpOp44 < 0;
            ctx.Z = cmpOp44 == 0;
            ctx.C = ctx.R5 >= ctx.R0;
            ctx.V = (int)((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ cmpOp44)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878484u, true);
                goto L_0204F1D4;
            }
            // FUN_0203D4A0 is called again, now with R0 still equal to the R4 - 2 value from the
            // comparison.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805472u, true);
            ctx.R14 = 33878471u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878470u);
            Funcs.FUN_0203D4A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878470u))
                return;
            L_0204F1C6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 2, true);
            // C is always set here, since every unsigned value is >= 0. A zero result skips the
            // FUN_0203C0D8 call, but both paths reach L_0204F1D0.
            uint cmpOp49 = ctx.R0-0;
            ctx.N = (int)cmpOp49 < 0;
            ctx.Z = cmpOp49 == 0;
            ctx.C = ctx.R0 >= 0;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ cmpOp49)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878480u, true);
                goto L_0204F1D0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878524u);
            ctx.R0 = 1214268738u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33878481u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878480u);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878480u))
                return;
            L_0204F1D0:;
            // Clears R4 so the final exit returns 0, then jumps over the halfword store.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 2, true);
            ctx.R4 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33878494u, true);
            goto L_0204F1DE;
            L_0204F1D4:;
            // Stores the low 16 bits of R4 at the constant address plus 2; on the branch from the
            // argument test, R4 holds 1. It then calls FUN_0203C0D8 with another word constant,
            // and R4 is kept so the final exit returns it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878512u);
            ctx.R0 = 34590188u;
            NTRModern.ARM9.Memory.Write16(ctx.R0+2, (ushort)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33878528u);
            ctx.R0 = 340403735u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33878495u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33878494u);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33878494u))
                return;
            L_0204F1DE:;
            // Final exit. R0 takes R4 before the restore overwrites R4, so the result is the value
            // chosen on the path above (1 or 0) rather than the caller's R4.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33878464u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33878496u, 1, true);
            uint r0_73 = ctx.R4 +0;
            ctx.N = (int)r0_73 < 0;
            ctx.Z = r0_73 == 0;
            ctx.C = r0_73 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ r0_73) & (0u ^ r0_73)) < 0;
            ctx.R0 = r0_73;
            // Same restore, return-address dispatch and fallback as the other exits, with this
            // exit's own JumpError address.
            uint addr_33878500_3 = ctx.R13;
            uint addr_33878500m16_3 = addr_33878500_3;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_3);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_3+4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_3+8);
            uint r14_3 = NTRModern.ARM9.Memory.Read32(addr_33878500m16_3+12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_33878500_3, 4, false);
            ctx.R13 = addr_33878500_3+16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_3, (r14_3 & 1) == 1);
            if ((r14_3 & ~1u) != r14)
            {
                switch ((r14_3 & ~1u))
                {
                    case 33878392u: goto L_0204F178;
                    case 33878396u: goto L_0204F17C;
                    case 33878440u: goto L_0204F1A8;
                    case 33878444u: goto L_0204F1AC;
                    case 33878480u: goto L_0204F1D0;
                    case 33878484u: goto L_0204F1D4;
                    case 33878494u: goto L_0204F1DE;
                    default: break;
                }
                if ((r14_3 & ~1u) - 33878310u < 222u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204F124", 33878496u, r14_3);
                uint returnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, r14);
            }
            // Sets the instruction-set bit in CPSR from bit 0 of the popped address before the
            // plain return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_3 & 1) << 5), 0xFF); // UpdateControlFlags
            return;
        }
    }
}
