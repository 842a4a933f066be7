/*
 * Walks a fixed set of memory tables and passes each field, one at a time, to FUN_020C99A0,
 * FUN_020C9B44 or FUN_020C9BEC, along with a constant chosen per field in R1. The incoming R0 is
 * kept in R5 and used as the first argument of each of those calls. FUN_020778A4 models an ARM
 * Thumb routine on a RecompContext. It saves R4–R7 and LR to the emulated stack, reserves five
 * local words, runs nested counted loops whose counters live in R4, R6, R7 and stack slots, and
 * ends with calls to FUN_020C9F60 and FUN_020C9FA0. The private helpers reproduce the flag updates
 * of the matching instructions and wrap each call so cycle accounting, the link register and the
 * active-call stack stay in step. Each call site and loop head has a label, so a run can be
 * re-entered through the pending-resume dispatch at the top, or from the epilogue when the popped
 * return address was changed.
 */
using LibRecomp;
using System;
using static LibRecomp.ARM9.Recomp;
using Timing = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets N and Z the way a flag-setting Thumb move or logical operation does, leaving C and
        /// V as they were; callers that also need C and V cleared run AddSetCV first. Example:
        /// 0x80000000 gives N true and Z false, while 0 gives N false and Z true.
        /// </summary>
        private static void SetNZ(RecompContext ctx, uint value)
        {
            // The cast to int makes bit 31 the sign, so any value from 0x80000000 upward counts as
            // negative.
            ctx.N = (int)value < 0;
            // Z is set only for an all-zero word; any other value, including 0x80000000, clears
            // it.
            ctx.Z = value == 0u;
        }

        /// <summary>
        /// Adds two words with the carry and overflow rules of ARM ADDS, leaving N and Z alone and
        /// returning the sum wrapped to 32 bits.
        /// </summary>
        private static uint AddSetCV(RecompContext ctx, uint left, uint right)
        {
            // uint addition wraps silently in the default unchecked context, which is the
            // behaviour the carry test below depends on.
            uint sum = left + right;
            // An unsigned wrap shows up as a sum smaller than an operand. For example, 0xFFFFFFFF
            // + 1 gives 0, which is below 0xFFFFFFFF, so C is set. When right is 0 the sum equals
            // left, so C always ends cleared.
            ctx.C = sum < left;
            // Signed overflow happens only when both operands share a sign that the sum lacks;
            // both XORs then have bit 31 set. Example: 0x7FFFFFFF + 1 = 0x80000000 gives XORs
            // 0xFFFFFFFF and 0x80000001, whose AND is negative, so V is set. Adding 0 always
            // clears V.
            ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
            return sum;
        }

        /// <summary>
        /// Full ADDS flag update: C and V from AddSetCV, then N and Z from the same sum. With right
        /// = 0 it acts as a flag-setting register move, returning the value unchanged with C and V
        /// cleared.
        /// </summary>
        private static uint AddSetFlags(RecompContext ctx, uint left, uint right)
        {
            // C and V must be computed from the operands before the sum replaces anything, so
            // AddSetCV runs first.
            uint sum = AddSetCV(ctx, left, right);
            // N and Z come from the result, not from either operand.
            SetNZ(ctx, sum);
            return sum;
        }

        /// <summary>
        /// Models CMP followed by the signed less-than (LT) test, returning true when left &lt;
        /// right as signed 32-bit numbers. Only N and V are written. Z and C keep whatever the
        /// previous step left, so code after this call must not treat those two flags as coming
        /// from this comparison.
        /// </summary>
        private static bool CompareLess(RecompContext ctx, uint left, uint right)
        {
            // The difference wraps like the ARM subtraction, so no overflow exception can occur.
            uint difference = left - right;
            ctx.N = (int)difference < 0;
            // Subtraction overflows when the operands differ in sign and the result's sign differs
            // from left. Example, left 3 and right 8: the difference 0xFFFFFFFB sets N, and 3^8 =
            // 0xB ANDed with 3^0xFFFFFFFB = 0xFFFFFFF8 gives 8, which is not negative, so V is
            // false.
            ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
            // N != V is the ARM LT condition and stays correct when the subtraction overflows. For
            // left 0x80000000 and right 1 the difference is 0x7FFFFFFF, so N is false and V is
            // true, and the method still reports less.
            return ctx.N != ctx.V;
        }

        /// <summary>
        /// Builds the argument pattern used before most calls: R0 gets the value kept in R5 and R1
        /// gets the per-call constant, while the caller loads the value itself into R2 beforehand.
        /// Flag order matters: C and V end cleared by the add of zero, and N and Z come from count,
        /// not from R0.
        /// </summary>
        private static void LoadStreamArguments(RecompContext ctx, uint count)
        {
            // Adding zero copies R5 and, as ADDS does, clears C and V.
            ctx.R0 = AddSetCV(ctx, ctx.R5, 0u);
            // The caller's R2 is left untouched, so it must be loaded before this helper or after
            // it, never from R0 or R1.
            ctx.R1 = count;
            // Each count passed in this method is non-zero and below 0x80000000, so N and Z both
            // end false here.
            SetNZ(ctx, count);
        }

        /// <summary>
        /// Performs one call: charges the branch, sets the link register, records the call on the
        /// active-call stack and invokes the callee delegate. A false result tells the caller to
        /// return at once without further steps. A true result means execution goes on at the
        /// resume label placed right after the call site.
        /// </summary>
        private static bool CallSubroutine(RecompContext ctx, uint callSite, uint target, Action<RecompContext> function)
        {
            // The branch cost is charged for the callee's address with the Thumb flag set, before
            // any of the callee's own cycles.
            Scheduler.Cycles += Timing.JumpCycles(target, true);
            // Bit 0 of the link register marks the return as Thumb; the epilogue later copies
            // R14's bit 0 into the CPSR T bit.
            ctx.R14 = callSite + 1u;
            // The push and pop bracket the callee, so the call site is on the active-call stack
            // for exactly the length of the callee's run.
            PushActiveCall(callSite);
            // The callee reads and writes the same context, so R0–R3 and the flags may differ
            // afterwards; the code below reloads what it needs.
            function(ctx);
            PopActiveCall();
            // With no unwind in progress the call returned normally and the method continues.
            // During an unwind the result is whatever TryResumeAt reports for this call site. When
            // that is false, the caller returns at once, passing the unwind on to its own caller.
            return !IsUnwinding || TryResumeAt(callSite);
        }

        /// <summary>
        /// Entry point taking its first argument in R0 and keeping it in R5 for the whole run, so
        /// it becomes R0 again before every table call. R4–R7 are saved in the prologue and
        /// reloaded in the epilogue, so on a normal return the caller gets them back.
        /// </summary>
        public static void FUN_020778A4(RecompContext ctx)
        {
            // Reports this routine's entry address before any resume decision is taken.
            NoteEntry(0x020778a4u);
            // The caller's return address with the Thumb bit stripped. The epilogue compares the
            // popped return address against it to notice a stack slot changed during the run.
            uint prevLR = ctx.R14 & ~1u;
            // When a resume is pending, each call-return address and loop head of this routine is
            // offered to TakePendingResume in address order, and control jumps to the first one it
            // accepts. A resumed run skips the prologue, so the stack frame and R4–R7 must already
            // hold what the interrupted run left. If no address is accepted, execution falls
            // through to a fresh start.
            if (HasPendingResume)
            {
                // Each test both checks and consumes the pending request, so the order of these
                // lines decides which label wins if more than one could match.
                if (TakePendingResume(0x020778b2u)) goto resume_at_FUN_020778A4_0020778b2;
                if (TakePendingResume(0x020778bcu)) goto resume_at_FUN_020778A4_0020778bc;
                if (TakePendingResume(0x020778c6u)) goto resume_at_FUN_020778A4_0020778c6;
                if (TakePendingResume(0x020778c8u)) goto resume_at_FUN_020778A4_0020778c8;
                if (TakePendingResume(0x020778dcu)) goto resume_at_FUN_020778A4_0020778dc;
                if (TakePendingResume(0x020778e6u)) goto resume_at_FUN_020778A4_0020778e6;
                if (TakePendingResume(0x020778f0u)) goto resume_at_FUN_020778A4_0020778f0;
                if (TakePendingResume(0x020778fau)) goto resume_at_FUN_020778A4_0020778fa;
                if (TakePendingResume(0x02077904u)) goto resume_at_FUN_020778A4_002077904;
                if (TakePendingResume(0x0207790eu)) goto resume_at_FUN_020778A4_00207790e;
                if (TakePendingResume(0x02077918u)) goto resume_at_FUN_020778A4_002077918;
                if (TakePendingResume(0x02077922u)) goto resume_at_FUN_020778A4_002077922;
                if (TakePendingResume(0x0207792cu)) goto resume_at_FUN_020778A4_00207792c;
                if (TakePendingResume(0x02077936u)) goto resume_at_FUN_020778A4_002077936;
                if (TakePendingResume(0x02077940u)) goto resume_at_FUN_020778A4_002077940;
                if (TakePendingResume(0x0207794au)) goto resume_at_FUN_020778A4_00207794a;
                if (TakePendingResume(0x02077954u)) goto resume_at_FUN_020778A4_002077954;
                if (TakePendingResume(0x0207795eu)) goto resume_at_FUN_020778A4_00207795e;
                if (TakePendingResume(0x02077968u)) goto resume_at_FUN_020778A4_002077968;
                if (TakePendingResume(0x02077974u)) goto resume_at_FUN_020778A4_002077974;
                if (TakePendingResume(0x02077976u)) goto resume_at_FUN_020778A4_002077976;
                if (TakePendingResume(0x02077984u)) goto resume_at_FUN_020778A4_002077984;
                if (TakePendingResume(0x0207798cu)) goto resume_at_FUN_020778A4_00207798c;
                if (TakePendingResume(0x020779a0u)) goto resume_at_FUN_020778A4_0020779a0;
                if (TakePendingResume(0x020779b0u)) goto resume_at_FUN_020778A4_0020779b0;
                if (TakePendingResume(0x020779c2u)) goto resume_at_FUN_020778A4_0020779c2;
                if (TakePendingResume(0x020779d0u)) goto resume_at_FUN_020778A4_0020779d0;
                if (TakePendingResume(0x020779dcu)) goto resume_at_FUN_020778A4_0020779dc;
                if (TakePendingResume(0x020779e8u)) goto resume_at_FUN_020778A4_0020779e8;
                if (TakePendingResume(0x020779f4u)) goto resume_at_FUN_020778A4_0020779f4;
                if (TakePendingResume(0x020779fcu)) goto resume_at_FUN_020778A4_0020779fc;
                if (TakePendingResume(0x02077a08u)) goto resume_at_FUN_020778A4_002077a08;
                if (TakePendingResume(0x02077a12u)) goto resume_at_FUN_020778A4_002077a12;
                if (TakePendingResume(0x02077a16u)) goto resume_at_FUN_020778A4_002077a16;
                if (TakePendingResume(0x02077a2au)) goto resume_at_FUN_020778A4_002077a2a;
                if (TakePendingResume(0x02077a34u)) goto resume_at_FUN_020778A4_002077a34;
                if (TakePendingResume(0x02077a3eu)) goto resume_at_FUN_020778A4_002077a3e;
                if (TakePendingResume(0x02077a48u)) goto resume_at_FUN_020778A4_002077a48;
                if (TakePendingResume(0x02077a5au)) goto resume_at_FUN_020778A4_002077a5a;
                if (TakePendingResume(0x02077a66u)) goto resume_at_FUN_020778A4_002077a66;
                if (TakePendingResume(0x02077a72u)) goto resume_at_FUN_020778A4_002077a72;
                if (TakePendingResume(0x02077a7cu)) goto resume_at_FUN_020778A4_002077a7c;
                if (TakePendingResume(0x02077a86u)) goto resume_at_FUN_020778A4_002077a86;
                if (TakePendingResume(0x02077a90u)) goto resume_at_FUN_020778A4_002077a90;
                if (TakePendingResume(0x02077a9au)) goto resume_at_FUN_020778A4_002077a9a;
                if (TakePendingResume(0x02077aa6u)) goto resume_at_FUN_020778A4_002077aa6;
                if (TakePendingResume(0x02077ab6u)) goto resume_at_FUN_020778A4_002077ab6;
                if (TakePendingResume(0x02077acau)) goto resume_at_FUN_020778A4_002077aca;
                if (TakePendingResume(0x02077ad6u)) goto resume_at_FUN_020778A4_002077ad6;
                if (TakePendingResume(0x02077ae4u)) goto resume_at_FUN_020778A4_002077ae4;
                if (TakePendingResume(0x02077af2u)) goto resume_at_FUN_020778A4_002077af2;
                if (TakePendingResume(0x02077b00u)) goto resume_at_FUN_020778A4_002077b00;
                if (TakePendingResume(0x02077b0eu)) goto resume_at_FUN_020778A4_002077b0e;
                if (TakePendingResume(0x02077b1cu)) goto resume_at_FUN_020778A4_002077b1c;
                if (TakePendingResume(0x02077b2au)) goto resume_at_FUN_020778A4_002077b2a;
                if (TakePendingResume(0x02077b40u)) goto resume_at_FUN_020778A4_002077b40;
                if (TakePendingResume(0x02077b50u)) goto resume_at_FUN_020778A4_002077b50;
                if (TakePendingResume(0x02077b62u)) goto resume_at_FUN_020778A4_002077b62;
                if (TakePendingResume(0x02077b70u)) goto resume_at_FUN_020778A4_002077b70;
                if (TakePendingResume(0x02077b84u)) goto resume_at_FUN_020778A4_002077b84;
                if (TakePendingResume(0x02077b90u)) goto resume_at_FUN_020778A4_002077b90;
                if (TakePendingResume(0x02077b9cu)) goto resume_at_FUN_020778A4_002077b9c;
                if (TakePendingResume(0x02077ba8u)) goto resume_at_FUN_020778A4_002077ba8;
                if (TakePendingResume(0x02077bb4u)) goto resume_at_FUN_020778A4_002077bb4;
                if (TakePendingResume(0x02077bb8u)) goto resume_at_FUN_020778A4_002077bb8;
                if (TakePendingResume(0x02077bc6u)) goto resume_at_FUN_020778A4_002077bc6;
                if (TakePendingResume(0x02077bd0u)) goto resume_at_FUN_020778A4_002077bd0;
                if (TakePendingResume(0x02077bdau)) goto resume_at_FUN_020778A4_002077bda;
                if (TakePendingResume(0x02077be8u)) goto resume_at_FUN_020778A4_002077be8;
                if (TakePendingResume(0x02077bf2u)) goto resume_at_FUN_020778A4_002077bf2;
                if (TakePendingResume(0x02077bfcu)) goto resume_at_FUN_020778A4_002077bfc;
                if (TakePendingResume(0x02077c0au)) goto resume_at_FUN_020778A4_002077c0a;
                if (TakePendingResume(0x02077c14u)) goto resume_at_FUN_020778A4_002077c14;
                if (TakePendingResume(0x02077c4cu)) goto resume_at_FUN_020778A4_002077c4c;
                if (TakePendingResume(0x02077c4eu)) goto resume_at_FUN_020778A4_002077c4e;
                if (TakePendingResume(0x02077c5cu)) goto resume_at_FUN_020778A4_002077c5c;
                if (TakePendingResume(0x02077c66u)) goto resume_at_FUN_020778A4_002077c66;
                if (TakePendingResume(0x02077c72u)) goto resume_at_FUN_020778A4_002077c72;
                if (TakePendingResume(0x02077c84u)) goto resume_at_FUN_020778A4_002077c84;
                if (TakePendingResume(0x02077c8eu)) goto resume_at_FUN_020778A4_002077c8e;
                if (TakePendingResume(0x02077c98u)) goto resume_at_FUN_020778A4_002077c98;
                if (TakePendingResume(0x02077ca2u)) goto resume_at_FUN_020778A4_002077ca2;
                if (TakePendingResume(0x02077cacu)) goto resume_at_FUN_020778A4_002077cac;
                if (TakePendingResume(0x02077cb6u)) goto resume_at_FUN_020778A4_002077cb6;
                if (TakePendingResume(0x02077cc0u)) goto resume_at_FUN_020778A4_002077cc0;
                if (TakePendingResume(0x02077ccau)) goto resume_at_FUN_020778A4_002077cca;
                if (TakePendingResume(0x02077cd4u)) goto resume_at_FUN_020778A4_002077cd4;
                if (TakePendingResume(0x02077ce6u)) goto resume_at_FUN_020778A4_002077ce6;
                if (TakePendingResume(0x02077cf0u)) goto resume_at_FUN_020778A4_002077cf0;
                if (TakePendingResume(0x02077cfau)) goto resume_at_FUN_020778A4_002077cfa;
                if (TakePendingResume(0x02077d04u)) goto resume_at_FUN_020778A4_002077d04;
                if (TakePendingResume(0x02077d0eu)) goto resume_at_FUN_020778A4_002077d0e;
                if (TakePendingResume(0x02077d18u)) goto resume_at_FUN_020778A4_002077d18;
                if (TakePendingResume(0x02077d22u)) goto resume_at_FUN_020778A4_002077d22;
                if (TakePendingResume(0x02077d2cu)) goto resume_at_FUN_020778A4_002077d2c;
                if (TakePendingResume(0x02077d3au)) goto resume_at_FUN_020778A4_002077d3a;
                if (TakePendingResume(0x02077d44u)) goto resume_at_FUN_020778A4_002077d44;
                if (TakePendingResume(0x02077d56u)) goto resume_at_FUN_020778A4_002077d56;
                if (TakePendingResume(0x02077d60u)) goto resume_at_FUN_020778A4_002077d60;
                if (TakePendingResume(0x02077d6au)) goto resume_at_FUN_020778A4_002077d6a;
                if (TakePendingResume(0x02077d74u)) goto resume_at_FUN_020778A4_002077d74;
                if (TakePendingResume(0x02077d7eu)) goto resume_at_FUN_020778A4_002077d7e;
                if (TakePendingResume(0x02077d88u)) goto resume_at_FUN_020778A4_002077d88;
                if (TakePendingResume(0x02077d92u)) goto resume_at_FUN_020778A4_002077d92;
                if (TakePendingResume(0x02077d9cu)) goto resume_at_FUN_020778A4_002077d9c;
                if (TakePendingResume(0x02077dacu)) goto resume_at_FUN_020778A4_002077dac;
                if (TakePendingResume(0x02077db8u)) goto resume_at_FUN_020778A4_002077db8;
                if (TakePendingResume(0x02077dc2u)) goto resume_at_FUN_020778A4_002077dc2;
                if (TakePendingResume(0x02077dceu)) goto resume_at_FUN_020778A4_002077dce;
                if (TakePendingResume(0x02077dd8u)) goto resume_at_FUN_020778A4_002077dd8;
                if (TakePendingResume(0x02077de2u)) goto resume_at_FUN_020778A4_002077de2;
                if (TakePendingResume(0x02077decu)) goto resume_at_FUN_020778A4_002077dec;
                if (TakePendingResume(0x02077df6u)) goto resume_at_FUN_020778A4_002077df6;
                if (TakePendingResume(0x02077e02u)) goto resume_at_FUN_020778A4_002077e02;
                if (TakePendingResume(0x02077e0eu)) goto resume_at_FUN_020778A4_002077e0e;
                if (TakePendingResume(0x02077e18u)) goto resume_at_FUN_020778A4_002077e18;
                if (TakePendingResume(0x02077e22u)) goto resume_at_FUN_020778A4_002077e22;
                if (TakePendingResume(0x02077e2cu)) goto resume_at_FUN_020778A4_002077e2c;
                if (TakePendingResume(0x02077e36u)) goto resume_at_FUN_020778A4_002077e36;
                if (TakePendingResume(0x02077e40u)) goto resume_at_FUN_020778A4_002077e40;
                if (TakePendingResume(0x02077e4cu)) goto resume_at_FUN_020778A4_002077e4c;
                if (TakePendingResume(0x02077e56u)) goto resume_at_FUN_020778A4_002077e56;
                if (TakePendingResume(0x02077e60u)) goto resume_at_FUN_020778A4_002077e60;
                if (TakePendingResume(0x02077e6au)) goto resume_at_FUN_020778A4_002077e6a;
                if (TakePendingResume(0x02077e74u)) goto resume_at_FUN_020778A4_002077e74;
                if (TakePendingResume(0x02077e7eu)) goto resume_at_FUN_020778A4_002077e7e;
                if (TakePendingResume(0x02077e88u)) goto resume_at_FUN_020778A4_002077e88;
                if (TakePendingResume(0x02077e92u)) goto resume_at_FUN_020778A4_002077e92;
                if (TakePendingResume(0x02077e9cu)) goto resume_at_FUN_020778A4_002077e9c;
                if (TakePendingResume(0x02077ea6u)) goto resume_at_FUN_020778A4_002077ea6;
                if (TakePendingResume(0x02077eb4u)) goto resume_at_FUN_020778A4_002077eb4;
                if (TakePendingResume(0x02077ebeu)) goto resume_at_FUN_020778A4_002077ebe;
                if (TakePendingResume(0x02077ec8u)) goto resume_at_FUN_020778A4_002077ec8;
                if (TakePendingResume(0x02077ed2u)) goto resume_at_FUN_020778A4_002077ed2;
                if (TakePendingResume(0x02077edcu)) goto resume_at_FUN_020778A4_002077edc;
                if (TakePendingResume(0x02077eeau)) goto resume_at_FUN_020778A4_002077eea;
                if (TakePendingResume(0x02077ef6u)) goto resume_at_FUN_020778A4_002077ef6;
            }
            // Charges the fetch of the prologue's instructions before the block begins.
            Scheduler.Cycles += Timing.FetchCycles(34044064u, 7, true);
            BeginBlock(ctx, 0x020778a4u);
            // Push of R4–R7 and LR: five words are stored from SP-20 upward, so R4 lands at the
            // lowest address and LR at SP-4. The epilogue reads back the same layout.
            uint savedSP = ctx.R13;
            uint saveAddress = savedSP - 20u;
            Memory.Write32(saveAddress, ctx.R4);
            Memory.Write32(saveAddress + 4u, ctx.R5);
            Memory.Write32(saveAddress + 8u, ctx.R6);
            Memory.Write32(saveAddress + 12u, ctx.R7);
            // LR is saved as it arrived, including its Thumb bit; the epilogue tests that bit when
            // it charges the return jump.
            Memory.Write32(saveAddress + 16u, ctx.R14);
            // Five consecutive stores cost less than five separate ones, so the sequential saving
            // is subtracted from the running total.
            Scheduler.Cycles -= Timing.SequentialSaving(saveAddress, 5, true);
            // SP first drops by the 20 bytes of the push, then by another 20 to reserve locals.
            // [SP] holds a scratch offset, [SP+4] the outer-loop counter, [SP+8] and [SP+12] two
            // field pointers, and [SP+16] a constant offset.
            ctx.R13 = savedSP - 20u;
            ctx.R13 = ctx.R13 - 20u;
            // A constant loaded from the literal pool costs a word read, charged here before the
            // constant is placed in a register.
            Scheduler.Cycles += Timing.ReadWordCycles(34044960u);
            ctx.R2 = 35256308u;
            // R2 gets the address operand and R1 the constant 64 for the first FUN_020C99A0 call.
            ctx.R1 = 64u;
            // R0 is copied into R5 with a flag-setting move that clears C and V. R5 must keep this
            // value to the very end, because every later call rebuilds R0 from it.
            ctx.R5 = AddSetFlags(ctx, ctx.R0, 0u);
            // If CallSubroutine returns false, the method ends right away. Otherwise execution
            // reaches the label after the call, which a pending resume can also target directly.
            if (!CallSubroutine(ctx, 0x020778b2u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_0020778b2:
            Scheduler.Cycles += Timing.FetchCycles(34044064u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34044964u);
            ctx.R2 = 35256324u;
            // Same pattern with a different fixed address: R0 from R5, R1 = 64, flags from the
            // count.
            LoadStreamArguments(ctx, 64u);
            if (!CallSubroutine(ctx, 0x020778bcu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_0020778bc:
            Scheduler.Cycles += Timing.FetchCycles(34044064u, 2, true) + Timing.FetchCycles(34044096u, 3, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34044968u);
            ctx.R2 = 35256316u;
            LoadStreamArguments(ctx, 64u);
            if (!CallSubroutine(ctx, 0x020778c6u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_0020778c6:
            Scheduler.Cycles += Timing.FetchCycles(34044096u, 1, true);
            // R7 counts the 32 records of the first table. It survives the calls inside the loop
            // only because the callees keep R4–R7 intact, as the ARM calling convention requires.
            ctx.R7 = 0u;
        // Loop head for one record. The back-edge at the loop's end and the epilogue's
        // return-address switch can both land here.
        resume_at_FUN_020778A4_0020778c8:
            Scheduler.Cycles += Timing.FetchCycles(34044096u, 10, true);
            BeginBlock(ctx, 0x020778c8u);
            ctx.R0 = 112u;
            ctx.R1 = ctx.R7;
            // Record address = table base + 112 * R7; for R7 = 2 the offset is 224. The multiply
            // uses R1 as scratch before R1 is reloaded with the call constant.
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += Timing.ReadWordCycles(34044972u);
            ctx.R0 = 35261388u;
            // R4 holds the record pointer while its fields are read, and is rebuilt here on every
            // pass.
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R5;
            ctx.R1 = 96u;
            // The record pointer itself goes in R2, with R1 = 96, through a flag-setting move that
            // clears C and V.
            ctx.R2 = AddSetFlags(ctx, ctx.R4, 0u);
            if (!CallSubroutine(ctx, 0x020778dcu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_0020778dc:
            Scheduler.Cycles += Timing.FetchCycles(34044096u, 2, true) + Timing.FetchCycles(34044128u, 3, true);
            // Fields are then read one by one from fixed record offsets and passed in R2 with a
            // per-field constant in R1: bytes at 12, 13 and 14, halfwords at 16 and 18, a word at
            // 20, and so on. Reads are zero-extended unless a signed load is used.
            ctx.R2 = Memory.Read8(ctx.R4 + 12u);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x020778e6u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020778e6:
            Scheduler.Cycles += Timing.FetchCycles(34044128u, 5, true);
            // The byte at offset 13 is passed with constant 6.
            ctx.R2 = Memory.Read8(ctx.R4 + 13u);
            LoadStreamArguments(ctx, 6u);
            if (!CallSubroutine(ctx, 0x020778f0u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020778f0:
            Scheduler.Cycles += Timing.FetchCycles(34044128u, 5, true);
            // The byte at offset 14 is passed with constant 3.
            ctx.R2 = Memory.Read8(ctx.R4 + 14u);
            LoadStreamArguments(ctx, 3u);
            if (!CallSubroutine(ctx, 0x020778fau, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020778fa:
            Scheduler.Cycles += Timing.FetchCycles(34044128u, 3, true) + Timing.FetchCycles(34044160u, 2, true);
            // Loads.Halfword and Loads.Word serve the wider fields, while bytes come straight from
            // Memory.Read8.
            ctx.R2 = Loads.Halfword(ctx.R4 + 16u);
            LoadStreamArguments(ctx, 10u);
            if (!CallSubroutine(ctx, 0x02077904u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077904:
            Scheduler.Cycles += Timing.FetchCycles(34044160u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 18u);
            LoadStreamArguments(ctx, 10u);
            if (!CallSubroutine(ctx, 0x0207790eu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_00207790e:
            Scheduler.Cycles += Timing.FetchCycles(34044160u, 5, true);
            // The 32-bit field at offset 20 is passed with constant 32.
            ctx.R2 = Loads.Word(ctx.R4 + 20u);
            LoadStreamArguments(ctx, 32u);
            if (!CallSubroutine(ctx, 0x02077918u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077918:
            Scheduler.Cycles += Timing.FetchCycles(34044160u, 4, true) + Timing.FetchCycles(34044192u, 1, true);
            // Four consecutive halfwords at offsets 24, 26, 28 and 30 each go out with constant
            // 14.
            ctx.R2 = Loads.Halfword(ctx.R4 + 24u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x02077922u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077922:
            Scheduler.Cycles += Timing.FetchCycles(34044192u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 26u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x0207792cu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_00207792c:
            Scheduler.Cycles += Timing.FetchCycles(34044192u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 28u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x02077936u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077936:
            Scheduler.Cycles += Timing.FetchCycles(34044192u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 30u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x02077940u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077940:
            Scheduler.Cycles += Timing.FetchCycles(34044224u, 5, true);
            // The halfword at 32 also uses 14, then 34 and 36 switch to 10, and 38 returns to 14.
            ctx.R2 = Loads.Halfword(ctx.R4 + 32u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x0207794au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_00207794a:
            Scheduler.Cycles += Timing.FetchCycles(34044224u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 34u);
            LoadStreamArguments(ctx, 10u);
            if (!CallSubroutine(ctx, 0x02077954u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077954:
            Scheduler.Cycles += Timing.FetchCycles(34044224u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 36u);
            LoadStreamArguments(ctx, 10u);
            if (!CallSubroutine(ctx, 0x0207795eu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_00207795e:
            Scheduler.Cycles += Timing.FetchCycles(34044224u, 1, true) + Timing.FetchCycles(34044256u, 4, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 38u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x02077968u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077968:
            Scheduler.Cycles += Timing.FetchCycles(34044256u, 6, true);
            // This signed load uses a register offset. R2 is set to 40 first, then the halfword at
            // R4 + 40 is read sign-extended and sent to FUN_020C9BEC instead of FUN_020C9B44.
            ctx.R2 = 40u;
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R2);
            // Constant 16 accompanies the signed halfword.
            LoadStreamArguments(ctx, 16u);
            if (!CallSubroutine(ctx, 0x02077974u, 0x020c9becu, Funcs.FUN_020C9BEC)) return;
        resume_at_FUN_020778A4_002077974:
            Scheduler.Cycles += Timing.FetchCycles(34044256u, 1, true);
            // R6 indexes eight halfwords starting at record offset 42. The last pass, R6 = 7,
            // reads offset 42 + 14 = 56.
            ctx.R6 = 0u;
        // Inner-loop head, also reachable through the pending-resume dispatch and the epilogue
        // switch.
        resume_at_FUN_020778A4_002077976:
            Scheduler.Cycles += Timing.FetchCycles(34044256u, 5, true) + Timing.FetchCycles(34044288u, 2, true);
            BeginBlock(ctx, 0x02077976u);
            // The index is doubled into a byte offset because each element is two bytes.
            ctx.R2 = ctx.R6 << 1;
            ctx.R2 = ctx.R4 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R2 + 42u);
            LoadStreamArguments(ctx, 10u);
            if (!CallSubroutine(ctx, 0x02077984u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077984:
            Scheduler.Cycles += Timing.FetchCycles(34044288u, 3, true);
            // R6 lives in a callee-preserved register, so the count carries across the call above.
            ctx.R6 = ctx.R6 + 1u;
            // The loop continues while R6 < 8 as a signed number; after the eighth pass R6 = 8 and
            // control falls through.
            if (CompareLess(ctx, ctx.R6, 8u))
            {
                // Jump cycles are charged only when the back-edge is taken.
                Scheduler.Cycles += Timing.JumpCycles(34044278u, true);
                goto resume_at_FUN_020778A4_002077976;
            }
            Scheduler.Cycles += Timing.FetchCycles(34044288u, 1, true);
            // Second inner loop: nine byte pairs starting at record offset 58.
            ctx.R6 = 0u;
        resume_at_FUN_020778A4_00207798c:
            Scheduler.Cycles += Timing.FetchCycles(34044288u, 10, true);
            BeginBlock(ctx, 0x0207798cu);
            // The doubled index is stored to the scratch word [SP] and read back both right away
            // and after the first call, because R0–R3 are argument registers the callee may
            // change.
            ctx.R0 = ctx.R6 << 1;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R4 + ctx.R2;
            // The address add goes through AddSetCV, so C and V come from it, and N and Z are then
            // set from R1 below, as in the modelled flag-setting steps. Example: R6 = 3 gives
            // offset 6, so the bytes at R4 + 64 and R4 + 65 are passed.
            ctx.R2 = AddSetCV(ctx, ctx.R2, 58u);
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.R1 = 6u;
            // Flags come from the constant 6 in R1, so N and Z end false.
            SetNZ(ctx, ctx.R1);
            if (!CallSubroutine(ctx, 0x020779a0u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020779a0:
            Scheduler.Cycles += Timing.FetchCycles(34044320u, 8, true);
            // The offset is reloaded from [SP] because R2 was used as an argument in the call just
            // made.
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R4 + ctx.R2;
            // Offset 59 is the second byte of the same pair, passed with constant 7.
            ctx.R2 = AddSetCV(ctx, ctx.R2, 59u);
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.R1 = 7u;
            SetNZ(ctx, ctx.R1);
            if (!CallSubroutine(ctx, 0x020779b0u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020779b0:
            Scheduler.Cycles += Timing.FetchCycles(34044320u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            // Nine pairs consume offsets 58 to 75, ending just before the halfword at 76.
            if (CompareLess(ctx, ctx.R6, 9u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044300u, true);
                goto resume_at_FUN_020778A4_00207798c;
            }
            // After the pair loop, the remaining fields of the record are 81, 76, 82, 83 and 78,
            // in that order.
            Scheduler.Cycles += Timing.FetchCycles(34044320u, 5, true) + Timing.FetchCycles(34044352u, 1, true);
            ctx.R2 = 81u;
            // Signed byte: the cast through sbyte sign-extends, so a stored 0xFF reaches
            // FUN_020C9BEC as 0xFFFFFFFF.
            ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2));
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x020779c2u, 0x020c9becu, Funcs.FUN_020C9BEC)) return;
        resume_at_FUN_020778A4_0020779c2:
            Scheduler.Cycles += Timing.FetchCycles(34044352u, 7, true);
            // The field at 76 is reached through a copy of R4, so R4 still points at the record
            // start for the next fields.
            ctx.R2 = ctx.R4;
            ctx.R2 = ctx.R2 + 76u;
            ctx.R2 = Loads.Halfword(ctx.R2);
            LoadStreamArguments(ctx, 16u);
            if (!CallSubroutine(ctx, 0x020779d0u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020779d0:
            Scheduler.Cycles += Timing.FetchCycles(34044352u, 6, true);
            ctx.R2 = 82u;
            // Signed byte at offset 82, again for FUN_020C9BEC with constant 8.
            ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2));
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x020779dcu, 0x020c9becu, Funcs.FUN_020C9BEC)) return;
        resume_at_FUN_020778A4_0020779dc:
            Scheduler.Cycles += Timing.FetchCycles(34044352u, 2, true) + Timing.FetchCycles(34044384u, 4, true);
            ctx.R2 = 83u;
            // Signed byte at offset 83, same pairing.
            ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2));
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x020779e8u, 0x020c9becu, Funcs.FUN_020C9BEC)) return;
        resume_at_FUN_020778A4_0020779e8:
            Scheduler.Cycles += Timing.FetchCycles(34044384u, 6, true);
            // R4 is moved to offset 78 here and no longer points at the record start. No harm
            // follows, because the loop head recomputes R4 from R7.
            ctx.R4 = ctx.R4 + 78u;
            ctx.R2 = Memory.Read8(ctx.R4);
            // The byte at 78 goes out with constant 24.
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x020779f4u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_0020779f4:
            Scheduler.Cycles += Timing.FetchCycles(34044384u, 3, true);
            // R7 is the only state that carries from one record to the next.
            ctx.R7 = ctx.R7 + 1u;
            // The record loop continues while R7 < 32. At 112 bytes a record, the 32 records span
            // 3584 bytes from the base.
            if (CompareLess(ctx, ctx.R7, 32u))
            {
                Scheduler.Cycles += Timing.FetchCycles(34044384u, 1, true);
                Scheduler.Cycles += Timing.JumpCycles(34044104u, true);
                goto resume_at_FUN_020778A4_0020778c8;
            }
            // On exit, a forward branch to the next block is charged as a jump.
            Scheduler.Cycles += Timing.JumpCycles(34044412u, true);
        resume_at_FUN_020778A4_0020779fc:
            Scheduler.Cycles += Timing.FetchCycles(34044384u, 2, true) + Timing.FetchCycles(34044416u, 4, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34044976u);
            // R4 is reused for a fixed structure address. Its byte at +2 (constant 7) and word at
            // +44 (constant 32) are passed next.
            ctx.R4 = 35256244u;
            ctx.R2 = Memory.Read8(ctx.R4 + 2u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077a08u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a08:
            Scheduler.Cycles += Timing.FetchCycles(34044416u, 5, true);
            ctx.R2 = Loads.Word(ctx.R4 + 44u);
            LoadStreamArguments(ctx, 32u);
            if (!CallSubroutine(ctx, 0x02077a12u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a12:
            Scheduler.Cycles += Timing.FetchCycles(34044416u, 2, true);
            // [SP+4] holds the counter for the 15 records of the next table. It lives on the stack
            // because R4, R6 and R7 are all busy inside the loop.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
        // Outer-loop head, entered from the back-edge, a pending resume or the epilogue switch.
        resume_at_FUN_020778A4_002077a16:
            Scheduler.Cycles += Timing.FetchCycles(34044416u, 5, true) + Timing.FetchCycles(34044448u, 5, true);
            BeginBlock(ctx, 0x02077a16u);
            Scheduler.Cycles += Timing.ReadWordCycles(34044980u);
            ctx.R1 = 598u;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            // Record address = base + 598 * counter; for counter 2 the offset is 1196. The 598 is
            // loaded from the literal pool, hence the word-read charge.
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += Timing.ReadWordCycles(34044984u);
            ctx.R0 = 35265420u;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R5;
            ctx.R1 = 128u;
            // The whole record pointer is passed first, with R1 = 128.
            ctx.R2 = AddSetFlags(ctx, ctx.R4, 0u);
            if (!CallSubroutine(ctx, 0x02077a2au, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077a2a:
            Scheduler.Cycles += Timing.FetchCycles(34044448u, 5, true);
            // The byte at 16 (constant 3) and the halfword at 18 (constant 14) follow.
            ctx.R2 = Memory.Read8(ctx.R4 + 16u);
            LoadStreamArguments(ctx, 3u);
            if (!CallSubroutine(ctx, 0x02077a34u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a34:
            Scheduler.Cycles += Timing.FetchCycles(34044448u, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 18u);
            LoadStreamArguments(ctx, 14u);
            if (!CallSubroutine(ctx, 0x02077a3eu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a3e:
            Scheduler.Cycles += Timing.FetchCycles(34044448u, 1, true) + Timing.FetchCycles(34044480u, 4, true);
            // [SP+8] is written twice, first with R4 and then with R4 + 22. Only the second value
            // is read later, as the base of the constant-24 calls in the nine-entry loop.
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R0 + 22u;
            // R7 counts nine sub-entries of 20 bytes each inside the record.
            ctx.R7 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
        resume_at_FUN_020778A4_002077a48:
            Scheduler.Cycles += Timing.FetchCycles(34044480u, 9, true);
            BeginBlock(ctx, 0x02077a48u);
            ctx.R0 = 20u;
            ctx.R6 = ctx.R7;
            // R6 = 20 * R7 is the sub-entry offset. For R7 = 3 it is 60, so the halfword read
            // below comes from record offset 80.
            ctx.R6 = ctx.R0 * ctx.R6;
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = Loads.Halfword(ctx.R2 + 20u);
            // That halfword goes out with constant 11.
            LoadStreamArguments(ctx, 11u);
            if (!CallSubroutine(ctx, 0x02077a5au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a5a:
            Scheduler.Cycles += Timing.FetchCycles(34044480u, 3, true) + Timing.FetchCycles(34044512u, 3, true);
            // [SP+8] is reloaded because R2 was clobbered by the previous call.
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            // R2 = (R4 + 22) + R6 is the pointer to this sub-entry's field at offset 22, passed
            // with R1 = 24.
            ctx.R2 = AddSetFlags(ctx, ctx.R2, ctx.R6);
            if (!CallSubroutine(ctx, 0x02077a66u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077a66:
            Scheduler.Cycles += Timing.FetchCycles(34044512u, 6, true);
            // From here R6 holds the absolute sub-entry address, so the byte reads use fixed
            // offsets 25 to 29 and 36. The loop head resets R6 from R7 on the next pass.
            ctx.R6 = ctx.R4 + ctx.R6;
            // Byte constants in this group run 8, 7, 4, 7, 2 and finally 1.
            ctx.R2 = Memory.Read8(ctx.R6 + 25u);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077a72u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a72:
            Scheduler.Cycles += Timing.FetchCycles(34044512u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 26u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077a7cu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a7c:
            Scheduler.Cycles += Timing.FetchCycles(34044512u, 2, true) + Timing.FetchCycles(34044544u, 3, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 27u);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x02077a86u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a86:
            Scheduler.Cycles += Timing.FetchCycles(34044544u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 28u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077a90u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a90:
            Scheduler.Cycles += Timing.FetchCycles(34044544u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 29u);
            LoadStreamArguments(ctx, 2u);
            if (!CallSubroutine(ctx, 0x02077a9au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077a9a:
            Scheduler.Cycles += Timing.FetchCycles(34044544u, 3, true) + Timing.FetchCycles(34044576u, 3, true);
            // R6 is advanced by 36 and the byte read through it, instead of using an offset form.
            ctx.R6 = ctx.R6 + 36u;
            ctx.R2 = Memory.Read8(ctx.R6);
            LoadStreamArguments(ctx, 1u);
            if (!CallSubroutine(ctx, 0x02077aa6u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077aa6:
            Scheduler.Cycles += Timing.FetchCycles(34044576u, 3, true);
            ctx.R7 = ctx.R7 + 1u;
            // Nine sub-entries: R7 runs 0 to 8, covering record offsets 20 through 160 + 36 = 196.
            if (CompareLess(ctx, ctx.R7, 9u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044488u, true);
                goto resume_at_FUN_020778A4_002077a48;
            }
            // The second sub-entry group starts at record offset 200. Its pointer base R4 + 202 is
            // kept in [SP+12], again written twice with only the second value read.
            Scheduler.Cycles += Timing.FetchCycles(34044576u, 5, true);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R0 + 202u;
            ctx.R7 = 0u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
        resume_at_FUN_020778A4_002077ab6:
            Scheduler.Cycles += Timing.FetchCycles(34044576u, 5, true) + Timing.FetchCycles(34044608u, 5, true);
            BeginBlock(ctx, 0x02077ab6u);
            ctx.R0 = 20u;
            ctx.R6 = ctx.R7;
            // Same 20-byte stride. On the last pass, R7 = 17, R6 = 340, so the halfword comes from
            // record offset 540.
            ctx.R6 = ctx.R0 * ctx.R6;
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 200u;
            ctx.R2 = Loads.Halfword(ctx.R2);
            LoadStreamArguments(ctx, 11u);
            if (!CallSubroutine(ctx, 0x02077acau, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077aca:
            Scheduler.Cycles += Timing.FetchCycles(34044608u, 6, true);
            // [SP+12] is reloaded after the call, as [SP+8] was in the first group.
            ctx.R2 = Loads.Word(ctx.R13 + 12u);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            // Pointer to the field at 202 + R6, again passed with R1 = 24.
            ctx.R2 = AddSetFlags(ctx, ctx.R2, ctx.R6);
            if (!CallSubroutine(ctx, 0x02077ad6u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077ad6:
            Scheduler.Cycles += Timing.FetchCycles(34044608u, 5, true) + Timing.FetchCycles(34044640u, 2, true);
            // Unlike the first group, R6 stays a plain offset here, so each field address is
            // rebuilt as R4 + R6 + constant.
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 205u;
            ctx.R2 = Memory.Read8(ctx.R2);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077ae4u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077ae4:
            Scheduler.Cycles += Timing.FetchCycles(34044640u, 7, true);
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 206u;
            ctx.R2 = Memory.Read8(ctx.R2);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077af2u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077af2:
            Scheduler.Cycles += Timing.FetchCycles(34044640u, 7, true);
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 207u;
            ctx.R2 = Memory.Read8(ctx.R2);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x02077b00u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b00:
            Scheduler.Cycles += Timing.FetchCycles(34044672u, 7, true);
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 208u;
            ctx.R2 = Memory.Read8(ctx.R2);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077b0eu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b0e:
            Scheduler.Cycles += Timing.FetchCycles(34044672u, 7, true);
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 209u;
            ctx.R2 = Memory.Read8(ctx.R2);
            LoadStreamArguments(ctx, 2u);
            if (!CallSubroutine(ctx, 0x02077b1cu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b1c:
            Scheduler.Cycles += Timing.FetchCycles(34044672u, 2, true) + Timing.FetchCycles(34044704u, 5, true);
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 216u;
            // The byte at sub-entry offset 216 uses constant 1, matching the last field of the
            // first group.
            ctx.R2 = Memory.Read8(ctx.R2);
            LoadStreamArguments(ctx, 1u);
            if (!CallSubroutine(ctx, 0x02077b2au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b2a:
            Scheduler.Cycles += Timing.FetchCycles(34044704u, 11, true);
            // Only bit 0 of the halfword at sub-entry offset 210 is passed. AND with 1, shift left
            // 24, then shift right 24 yields 0 or 1. Example: 0x0003 gives 1 and 0x0002 gives 0.
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R2 = ctx.R2 + 210u;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = 1u;
            // R0 is set from R5 first, which clears C and V. C is then overwritten by the shift
            // below, while V stays clear.
            ctx.R0 = AddSetCV(ctx, ctx.R5, 0u);
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R2 = ctx.R2 << 24;
            ctx.R1 = 1u;
            // Flags follow the final right shift: N and Z from the result, and C from bit 23, the
            // last bit shifted out by 24. R2 can only have bit 24 set, so bit 23 is always clear
            // and C ends false.
            uint lowBit = ctx.R2 >> 24;
            SetNZ(ctx, lowBit);
            ctx.C = (ctx.R2 & 0x800000u) != 0u;
            ctx.R2 = lowBit;
            // Passed with R1 = 1.
            if (!CallSubroutine(ctx, 0x02077b40u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b40:
            Scheduler.Cycles += Timing.FetchCycles(34044736u, 3, true);
            ctx.R7 = ctx.R7 + 1u;
            // Eighteen sub-entries. The last one, at R6 = 340, reaches record offset 340 + 216 =
            // 556.
            if (CompareLess(ctx, ctx.R7, 18u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044598u, true);
                goto resume_at_FUN_020778A4_002077ab6;
            }
            Scheduler.Cycles += Timing.FetchCycles(34044736u, 5, true);
            // 35 << 4 = 560, plus 1 gives 561, the offset of the second byte of each pair in the
            // next loop. It is saved in [SP+16] so it survives the calls.
            ctx.R0 = 35u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 + 1u;
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
        resume_at_FUN_020778A4_002077b50:
            Scheduler.Cycles += Timing.FetchCycles(34044736u, 8, true) + Timing.FetchCycles(34044768u, 1, true);
            BeginBlock(ctx, 0x02077b50u);
            // R7 = 2 * R6 selects a two-byte pair. The first byte sits at record offset 560 + R7,
            // with 560 rebuilt from 35 << 4 on each pass.
            ctx.R7 = ctx.R6 << 1;
            ctx.R2 = 35u;
            ctx.R3 = ctx.R4 + ctx.R7;
            ctx.R2 = ctx.R2 << 4;
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x02077b62u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b62:
            Scheduler.Cycles += Timing.FetchCycles(34044768u, 7, true);
            // The saved 561 is reloaded from [SP+16], since R2 was overwritten by the call.
            ctx.R2 = Loads.Word(ctx.R13 + 16u);
            ctx.R3 = ctx.R4 + ctx.R7;
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077b70u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b70:
            Scheduler.Cycles += Timing.FetchCycles(34044768u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            // Fourteen pairs span record offsets 560 to 587, so the next field starts at 588.
            if (CompareLess(ctx, ctx.R6, 14u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044752u, true);
                goto resume_at_FUN_020778A4_002077b50;
            }
            Scheduler.Cycles += Timing.FetchCycles(34044768u, 5, true) + Timing.FetchCycles(34044800u, 2, true);
            // 147 << 2 = 588. The halfword at 588 goes out with constant 11, then the signed bytes
            // at 590 and 591 with 8, then the address of offset 592 with R1 = 48.
            ctx.R6 = 147u;
            ctx.R6 = ctx.R6 << 2;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R6);
            LoadStreamArguments(ctx, 11u);
            if (!CallSubroutine(ctx, 0x02077b84u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077b84:
            Scheduler.Cycles += Timing.FetchCycles(34044800u, 6, true);
            ctx.R2 = ctx.R6 + 2u;
            // Sign-extended like the earlier signed bytes and sent to FUN_020C9BEC.
            ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2));
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077b90u, 0x020c9becu, Funcs.FUN_020C9BEC)) return;
        resume_at_FUN_020778A4_002077b90:
            Scheduler.Cycles += Timing.FetchCycles(34044800u, 6, true);
            ctx.R2 = ctx.R6 + 3u;
            ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2));
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077b9cu, 0x020c9becu, Funcs.FUN_020C9BEC)) return;
        resume_at_FUN_020778A4_002077b9c:
            Scheduler.Cycles += Timing.FetchCycles(34044800u, 2, true) + Timing.FetchCycles(34044832u, 4, true);
            ctx.R2 = ctx.R6 + 4u;
            ctx.R0 = ctx.R5;
            ctx.R1 = 48u;
            // R2 = R4 + 592, set with flags. The 598-byte stride leaves 6 bytes of the record
            // after this offset.
            ctx.R2 = AddSetFlags(ctx, ctx.R4, ctx.R2);
            if (!CallSubroutine(ctx, 0x02077ba8u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077ba8:
            Scheduler.Cycles += Timing.FetchCycles(34044832u, 5, true);
            // The outer counter is reloaded from [SP+4], incremented and written back before the
            // test, so a resume at the loop head sees the updated count.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // 15 records. Once the counter reaches 15 the loop ends and control branches forward
            // to the table walks.
            if (CompareLess(ctx, ctx.R0, 15u))
            {
                Scheduler.Cycles += Timing.FetchCycles(34044832u, 1, true);
                Scheduler.Cycles += Timing.JumpCycles(34044438u, true);
                goto resume_at_FUN_020778A4_002077a16;
            }
            Scheduler.Cycles += Timing.JumpCycles(34044852u, true);
        resume_at_FUN_020778A4_002077bb4:
            Scheduler.Cycles += Timing.FetchCycles(34044832u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34044988u);
            // Four counted table walks follow, each with its base in R7 and its index in R4: 189
            // four-byte entries, then 36 and 45 two-byte entries, then 297 four-byte entries.
            ctx.R7 = 35257464u;
            ctx.R4 = 0u;
        resume_at_FUN_020778A4_002077bb8:
            Scheduler.Cycles += Timing.FetchCycles(34044832u, 4, true) + Timing.FetchCycles(34044864u, 3, true);
            BeginBlock(ctx, 0x02077bb8u);
            // Entry address = base + 4 * R4. R6 keeps it so the byte at +2 can be read after the
            // first call.
            ctx.R2 = ctx.R4 << 2;
            ctx.R6 = ctx.R7 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            // The halfword at +0 goes out with constant 9 and the byte at +2 with 7.
            LoadStreamArguments(ctx, 9u);
            if (!CallSubroutine(ctx, 0x02077bc6u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077bc6:
            Scheduler.Cycles += Timing.FetchCycles(34044864u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 2u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077bd0u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077bd0:
            Scheduler.Cycles += Timing.FetchCycles(34044864u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            // 189 entries, indices 0 to 188.
            if (CompareLess(ctx, ctx.R4, 189u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044856u, true);
                goto resume_at_FUN_020778A4_002077bb8;
            }
            Scheduler.Cycles += Timing.FetchCycles(34044864u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34044992u);
            ctx.R7 = 35256600u;
            ctx.R4 = 0u;
        resume_at_FUN_020778A4_002077bda:
            Scheduler.Cycles += Timing.FetchCycles(34044864u, 3, true) + Timing.FetchCycles(34044896u, 4, true);
            BeginBlock(ctx, 0x02077bdau);
            // Two-byte entries: the byte at +0 with R1 = 8 and the byte at +1 with R1 = 7.
            ctx.R2 = ctx.R4 << 1;
            ctx.R6 = ctx.R7 + ctx.R2;
            ctx.R2 = Memory.Read8(ctx.R7 + ctx.R2);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077be8u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077be8:
            Scheduler.Cycles += Timing.FetchCycles(34044896u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 1u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077bf2u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077bf2:
            Scheduler.Cycles += Timing.FetchCycles(34044896u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            // 36 entries here.
            if (CompareLess(ctx, ctx.R4, 36u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044890u, true);
                goto resume_at_FUN_020778A4_002077bda;
            }
            Scheduler.Cycles += Timing.FetchCycles(34044896u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34044996u);
            ctx.R7 = 35256672u;
            ctx.R4 = 0u;
        resume_at_FUN_020778A4_002077bfc:
            Scheduler.Cycles += Timing.FetchCycles(34044896u, 2, true) + Timing.FetchCycles(34044928u, 5, true);
            BeginBlock(ctx, 0x02077bfcu);
            // Same two-byte layout as the previous walk, with a different base.
            ctx.R2 = ctx.R4 << 1;
            ctx.R6 = ctx.R7 + ctx.R2;
            ctx.R2 = Memory.Read8(ctx.R7 + ctx.R2);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077c0au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077c0a:
            Scheduler.Cycles += Timing.FetchCycles(34044928u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 1u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077c14u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077c14:
            Scheduler.Cycles += Timing.FetchCycles(34044928u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            // 45 entries.
            if (CompareLess(ctx, ctx.R4, 45u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34044924u, true);
                goto resume_at_FUN_020778A4_002077bfc;
            }
            Scheduler.Cycles += Timing.FetchCycles(34044928u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045000u);
            // The base for the 297-entry walk is set, then a forward branch reaches the block that
            // clears R4. That block is also a resume and return target.
            ctx.R7 = 35258220u;
            Scheduler.Cycles += Timing.JumpCycles(34045004u, true);
        resume_at_FUN_020778A4_002077c4c:
            Scheduler.Cycles += Timing.FetchCycles(34044992u, 1, true);
            ctx.R4 = 0u;
        resume_at_FUN_020778A4_002077c4e:
            Scheduler.Cycles += Timing.FetchCycles(34044992u, 7, true);
            BeginBlock(ctx, 0x02077c4eu);
            // Four-byte entries again: the halfword at +0 with constant 10 and the byte at +2 with
            // 7.
            ctx.R2 = ctx.R4 << 2;
            ctx.R6 = ctx.R7 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            LoadStreamArguments(ctx, 10u);
            if (!CallSubroutine(ctx, 0x02077c5cu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077c5c:
            Scheduler.Cycles += Timing.FetchCycles(34044992u, 2, true) + Timing.FetchCycles(34045024u, 3, true);
            ctx.R2 = Memory.Read8(ctx.R6 + 2u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077c66u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077c66:
            Scheduler.Cycles += Timing.FetchCycles(34045024u, 4, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045692u);
            // 297 is above the 0–255 range of a Thumb move immediate, so it comes from the literal
            // pool into R0 for the comparison.
            ctx.R0 = 297u;
            ctx.R4 = ctx.R4 + 1u;
            // Indices 0 to 296.
            if (CompareLess(ctx, ctx.R4, ctx.R0))
            {
                Scheduler.Cycles += Timing.JumpCycles(34045006u, true);
                goto resume_at_FUN_020778A4_002077c4e;
            }
            Scheduler.Cycles += Timing.FetchCycles(34045024u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045696u);
            // Three walks over 20-byte entries follow, with 99, 12 and 12 entries. Each passes the
            // halfword at +0, the address of +2 with R1 = 24, the bytes at +5 to +9 and the byte
            // at +16.
            ctx.R7 = 35259408u;
            ctx.R6 = 0u;
        resume_at_FUN_020778A4_002077c72:
            Scheduler.Cycles += Timing.FetchCycles(34045024u, 7, true) + Timing.FetchCycles(34045056u, 2, true);
            BeginBlock(ctx, 0x02077c72u);
            ctx.R0 = 20u;
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            // R4 = base + 20 * R6. For R6 = 98, the last entry, the offset is 1960.
            ctx.R4 = ctx.R7 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            LoadStreamArguments(ctx, 11u);
            if (!CallSubroutine(ctx, 0x02077c84u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077c84:
            Scheduler.Cycles += Timing.FetchCycles(34045056u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            // R2 = entry + 2, set with flags, then passed with R1 = 24.
            ctx.R2 = AddSetFlags(ctx, ctx.R4, 2u);
            if (!CallSubroutine(ctx, 0x02077c8eu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077c8e:
            Scheduler.Cycles += Timing.FetchCycles(34045056u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 5u);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077c98u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077c98:
            Scheduler.Cycles += Timing.FetchCycles(34045056u, 4, true) + Timing.FetchCycles(34045088u, 1, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 6u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077ca2u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077ca2:
            Scheduler.Cycles += Timing.FetchCycles(34045088u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 7u);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x02077cacu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077cac:
            Scheduler.Cycles += Timing.FetchCycles(34045088u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 8u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077cb6u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077cb6:
            Scheduler.Cycles += Timing.FetchCycles(34045088u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 9u);
            LoadStreamArguments(ctx, 2u);
            if (!CallSubroutine(ctx, 0x02077cc0u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077cc0:
            Scheduler.Cycles += Timing.FetchCycles(34045120u, 5, true);
            // The byte at +16 uses constant 1, as in the record sub-entries.
            ctx.R2 = Memory.Read8(ctx.R4 + 16u);
            LoadStreamArguments(ctx, 1u);
            if (!CallSubroutine(ctx, 0x02077ccau, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077cca:
            Scheduler.Cycles += Timing.FetchCycles(34045120u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            // 99 entries.
            if (CompareLess(ctx, ctx.R6, 99u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34045042u, true);
                goto resume_at_FUN_020778A4_002077c72;
            }
            Scheduler.Cycles += Timing.FetchCycles(34045120u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045700u);
            ctx.R7 = 35256984u;
            ctx.R6 = 0u;
        resume_at_FUN_020778A4_002077cd4:
            Scheduler.Cycles += Timing.FetchCycles(34045120u, 6, true) + Timing.FetchCycles(34045152u, 3, true);
            BeginBlock(ctx, 0x02077cd4u);
            ctx.R0 = 20u;
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            // Same 20-byte entry layout as the walk above, with a new base.
            ctx.R4 = ctx.R7 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            LoadStreamArguments(ctx, 11u);
            if (!CallSubroutine(ctx, 0x02077ce6u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077ce6:
            Scheduler.Cycles += Timing.FetchCycles(34045152u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            ctx.R2 = AddSetFlags(ctx, ctx.R4, 2u);
            if (!CallSubroutine(ctx, 0x02077cf0u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077cf0:
            Scheduler.Cycles += Timing.FetchCycles(34045152u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 5u);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077cfau, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077cfa:
            Scheduler.Cycles += Timing.FetchCycles(34045152u, 3, true) + Timing.FetchCycles(34045184u, 2, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 6u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077d04u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d04:
            Scheduler.Cycles += Timing.FetchCycles(34045184u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 7u);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x02077d0eu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d0e:
            Scheduler.Cycles += Timing.FetchCycles(34045184u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 8u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077d18u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d18:
            Scheduler.Cycles += Timing.FetchCycles(34045184u, 4, true) + Timing.FetchCycles(34045216u, 1, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 9u);
            LoadStreamArguments(ctx, 2u);
            if (!CallSubroutine(ctx, 0x02077d22u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d22:
            Scheduler.Cycles += Timing.FetchCycles(34045216u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 16u);
            LoadStreamArguments(ctx, 1u);
            if (!CallSubroutine(ctx, 0x02077d2cu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d2c:
            Scheduler.Cycles += Timing.FetchCycles(34045216u, 7, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045704u);
            // This walk also passes one word per entry from a separate word table indexed by R6 *
            // 4, with R1 = 27. For R6 = 5 it reads the word at table offset 20.
            ctx.R2 = 35256464u;
            ctx.R3 = ctx.R6 << 2;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            LoadStreamArguments(ctx, 27u);
            if (!CallSubroutine(ctx, 0x02077d3au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d3a:
            Scheduler.Cycles += Timing.FetchCycles(34045216u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            // 12 entries.
            if (CompareLess(ctx, ctx.R6, 12u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34045140u, true);
                goto resume_at_FUN_020778A4_002077cd4;
            }
            Scheduler.Cycles += Timing.FetchCycles(34045248u, 2, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045708u);
            ctx.R7 = 35257224u;
            ctx.R6 = 0u;
        resume_at_FUN_020778A4_002077d44:
            Scheduler.Cycles += Timing.FetchCycles(34045248u, 9, true);
            BeginBlock(ctx, 0x02077d44u);
            ctx.R0 = 20u;
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            // The third 20-byte walk has the same fields but no word-table read.
            ctx.R4 = ctx.R7 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            LoadStreamArguments(ctx, 11u);
            if (!CallSubroutine(ctx, 0x02077d56u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d56:
            Scheduler.Cycles += Timing.FetchCycles(34045248u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            ctx.R2 = AddSetFlags(ctx, ctx.R4, 2u);
            if (!CallSubroutine(ctx, 0x02077d60u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077d60:
            Scheduler.Cycles += Timing.FetchCycles(34045280u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 5u);
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077d6au, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d6a:
            Scheduler.Cycles += Timing.FetchCycles(34045280u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 6u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077d74u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d74:
            Scheduler.Cycles += Timing.FetchCycles(34045280u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 7u);
            LoadStreamArguments(ctx, 4u);
            if (!CallSubroutine(ctx, 0x02077d7eu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d7e:
            Scheduler.Cycles += Timing.FetchCycles(34045280u, 1, true) + Timing.FetchCycles(34045312u, 4, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 8u);
            LoadStreamArguments(ctx, 7u);
            if (!CallSubroutine(ctx, 0x02077d88u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d88:
            Scheduler.Cycles += Timing.FetchCycles(34045312u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 9u);
            LoadStreamArguments(ctx, 2u);
            if (!CallSubroutine(ctx, 0x02077d92u, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d92:
            Scheduler.Cycles += Timing.FetchCycles(34045312u, 5, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 16u);
            LoadStreamArguments(ctx, 1u);
            if (!CallSubroutine(ctx, 0x02077d9cu, 0x020c9b44u, Funcs.FUN_020C9B44)) return;
        resume_at_FUN_020778A4_002077d9c:
            Scheduler.Cycles += Timing.FetchCycles(34045312u, 2, true) + Timing.FetchCycles(34045344u, 1, true);
            ctx.R6 = ctx.R6 + 1u;
            // 12 entries.
            if (CompareLess(ctx, ctx.R6, 12u))
            {
                Scheduler.Cycles += Timing.JumpCycles(34045252u, true);
                goto resume_at_FUN_020778A4_002077d44;
            }
            Scheduler.Cycles += Timing.FetchCycles(34045344u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045712u);
            // From here each step passes a fixed address in R2 to FUN_020C99A0 with a constant in
            // R1, while R0 still comes from R5.
            ctx.R2 = 35256244u;
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077dacu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077dac:
            Scheduler.Cycles += Timing.FetchCycles(34045344u, 6, true);
            ctx.R1 = 30u;
            Scheduler.Cycles += Timing.ReadWordCycles(34045716u);
            ctx.R2 = 35256512u;
            ctx.R0 = AddSetCV(ctx, ctx.R5, 0u);
            // 30 << 4 = 480 becomes R1, with flags set as LSLS sets them: N and Z from 480, and C
            // from bit 28 of the source, the last bit shifted out. 30 has that bit clear, so C
            // ends false.
            uint scaled = ctx.R1 << 4;
            SetNZ(ctx, scaled);
            ctx.C = (ctx.R1 & 0x10000000u) != 0u;
            ctx.R1 = scaled;
            if (!CallSubroutine(ctx, 0x02077db8u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077db8:
            Scheduler.Cycles += Timing.FetchCycles(34045344u, 4, true) + Timing.FetchCycles(34045376u, 1, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045720u);
            ctx.R2 = 35256258u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077dc2u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077dc2:
            Scheduler.Cycles += Timing.FetchCycles(34045376u, 6, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045724u);
            ctx.R2 = 35256256u;
            LoadStreamArguments(ctx, 16u);
            // R6 keeps the 16 just placed in R1 and is reused as R1 for two later calls. That
            // reuse depends on the callees preserving R6.
            ctx.R6 = ctx.R1;
            if (!CallSubroutine(ctx, 0x02077dceu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077dce:
            Scheduler.Cycles += Timing.FetchCycles(34045376u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045728u);
            ctx.R2 = 35256261u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077dd8u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077dd8:
            Scheduler.Cycles += Timing.FetchCycles(34045376u, 4, true) + Timing.FetchCycles(34045408u, 1, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045732u);
            ctx.R2 = 35256250u;
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077de2u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077de2:
            Scheduler.Cycles += Timing.FetchCycles(34045408u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045736u);
            ctx.R2 = 35256249u;
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077decu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077dec:
            Scheduler.Cycles += Timing.FetchCycles(34045408u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045740u);
            ctx.R2 = 35256267u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077df6u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077df6:
            Scheduler.Cycles += Timing.FetchCycles(34045408u, 5, true) + Timing.FetchCycles(34045440u, 1, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045744u);
            ctx.R2 = 35256342u;
            // R4 = 96 serves as the constant for this call, then is raised by 160 for the next
            // one.
            ctx.R4 = 96u;
            LoadStreamArguments(ctx, 96u);
            if (!CallSubroutine(ctx, 0x02077e02u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e02:
            Scheduler.Cycles += Timing.FetchCycles(34045440u, 6, true);
            // 96 + 160 = 256 reaches R1 through a flag-setting move.
            ctx.R4 = ctx.R4 + 160u;
            Scheduler.Cycles += Timing.ReadWordCycles(34045748u);
            ctx.R2 = 35256432u;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddSetFlags(ctx, ctx.R4, 0u);
            if (!CallSubroutine(ctx, 0x02077e0eu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e0e:
            Scheduler.Cycles += Timing.FetchCycles(34045440u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045752u);
            ctx.R2 = 35256292u;
            LoadStreamArguments(ctx, 64u);
            if (!CallSubroutine(ctx, 0x02077e18u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e18:
            Scheduler.Cycles += Timing.FetchCycles(34045440u, 4, true) + Timing.FetchCycles(34045472u, 1, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045756u);
            ctx.R2 = 35256245u;
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077e22u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e22:
            Scheduler.Cycles += Timing.FetchCycles(34045472u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045760u);
            ctx.R2 = 35256247u;
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077e2cu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e2c:
            Scheduler.Cycles += Timing.FetchCycles(34045472u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045764u);
            ctx.R2 = 35256264u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077e36u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e36:
            Scheduler.Cycles += Timing.FetchCycles(34045472u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045768u);
            ctx.R2 = 35256300u;
            LoadStreamArguments(ctx, 64u);
            if (!CallSubroutine(ctx, 0x02077e40u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e40:
            Scheduler.Cycles += Timing.FetchCycles(34045504u, 6, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045772u);
            ctx.R2 = 35256280u;
            LoadStreamArguments(ctx, 32u);
            // R4 keeps the 32 from R1 for reuse two calls later.
            ctx.R4 = ctx.R1;
            if (!CallSubroutine(ctx, 0x02077e4cu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e4c:
            Scheduler.Cycles += Timing.FetchCycles(34045504u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045776u);
            ctx.R2 = 35256270u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077e56u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e56:
            Scheduler.Cycles += Timing.FetchCycles(34045504u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045780u);
            ctx.R2 = 35256332u;
            LoadStreamArguments(ctx, 80u);
            if (!CallSubroutine(ctx, 0x02077e60u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e60:
            Scheduler.Cycles += Timing.FetchCycles(34045536u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045784u);
            ctx.R2 = 35256273u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077e6au, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e6a:
            Scheduler.Cycles += Timing.FetchCycles(34045536u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045788u);
            ctx.R2 = 35256254u;
            ctx.R0 = ctx.R5;
            // R1 = R6, still 16 from the earlier copy.
            ctx.R1 = AddSetFlags(ctx, ctx.R6, 0u);
            if (!CallSubroutine(ctx, 0x02077e74u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e74:
            Scheduler.Cycles += Timing.FetchCycles(34045536u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045792u);
            ctx.R2 = 35256284u;
            ctx.R0 = ctx.R5;
            // R1 = R4, still 32.
            ctx.R1 = AddSetFlags(ctx, ctx.R4, 0u);
            if (!CallSubroutine(ctx, 0x02077e7eu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e7e:
            Scheduler.Cycles += Timing.FetchCycles(34045536u, 1, true) + Timing.FetchCycles(34045568u, 4, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045796u);
            ctx.R2 = 35256386u;
            LoadStreamArguments(ctx, 160u);
            if (!CallSubroutine(ctx, 0x02077e88u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e88:
            Scheduler.Cycles += Timing.FetchCycles(34045568u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045800u);
            ctx.R2 = 35256354u;
            LoadStreamArguments(ctx, 128u);
            if (!CallSubroutine(ctx, 0x02077e92u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e92:
            Scheduler.Cycles += Timing.FetchCycles(34045568u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045804u);
            ctx.R2 = 35256276u;
            LoadStreamArguments(ctx, 24u);
            if (!CallSubroutine(ctx, 0x02077e9cu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077e9c:
            Scheduler.Cycles += Timing.FetchCycles(34045568u, 2, true) + Timing.FetchCycles(34045600u, 3, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045808u);
            ctx.R2 = 35256248u;
            LoadStreamArguments(ctx, 8u);
            if (!CallSubroutine(ctx, 0x02077ea6u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077ea6:
            Scheduler.Cycles += Timing.FetchCycles(34045600u, 7, true);
            // 128 + 240 = 368 is built in two steps because a Thumb move immediate tops out at
            // 255. The value serves the next two calls.
            ctx.R4 = 128u;
            ctx.R4 = ctx.R4 + 240u;
            Scheduler.Cycles += Timing.ReadWordCycles(34045812u);
            ctx.R2 = 35256764u;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddSetFlags(ctx, ctx.R4, 0u);
            if (!CallSubroutine(ctx, 0x02077eb4u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077eb4:
            Scheduler.Cycles += Timing.FetchCycles(34045600u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045816u);
            ctx.R2 = 35256810u;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddSetFlags(ctx, ctx.R4, 0u);
            if (!CallSubroutine(ctx, 0x02077ebeu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077ebe:
            Scheduler.Cycles += Timing.FetchCycles(34045600u, 1, true) + Timing.FetchCycles(34045632u, 4, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045820u);
            ctx.R2 = 35256370u;
            LoadStreamArguments(ctx, 128u);
            if (!CallSubroutine(ctx, 0x02077ec8u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077ec8:
            Scheduler.Cycles += Timing.FetchCycles(34045632u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045824u);
            ctx.R2 = 35256406u;
            LoadStreamArguments(ctx, 208u);
            if (!CallSubroutine(ctx, 0x02077ed2u, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077ed2:
            Scheduler.Cycles += Timing.FetchCycles(34045632u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045828u);
            ctx.R2 = 35256252u;
            ctx.R0 = ctx.R5;
            // R6 is still 16 here.
            ctx.R1 = AddSetFlags(ctx, ctx.R6, 0u);
            if (!CallSubroutine(ctx, 0x02077edcu, 0x020c99a0u, Funcs.FUN_020C99A0)) return;
        resume_at_FUN_020778A4_002077edc:
            Scheduler.Cycles += Timing.FetchCycles(34045632u, 2, true) + Timing.FetchCycles(34045664u, 5, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045832u);
            // The last two steps pass a byte value, not an address. The unsigned byte at a fixed
            // address goes to FUN_020C9F60 in R0, with R1 = 36 and R2 = 0.
            ctx.R0 = 35298052u;
            ctx.R1 = 36u;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R2 = 0u;
            // Flags reflect moving 0 into R2: Z set, N clear.
            SetNZ(ctx, 0u);
            // R4 = 0 serves as the index for the next signed byte load, so it must survive the
            // call.
            ctx.R4 = 0u;
            if (!CallSubroutine(ctx, 0x02077eeau, 0x020c9f60u, Funcs.FUN_020C9F60)) return;
        resume_at_FUN_020778A4_002077eea:
            Scheduler.Cycles += Timing.FetchCycles(34045664u, 6, true);
            Scheduler.Cycles += Timing.ReadWordCycles(34045836u);
            ctx.R0 = 35298051u;
            ctx.R1 = 37u;
            // The byte one address below the previous one (the base is 1 smaller and R4 is 0) is
            // read sign-extended and passed in R0 with R1 = 37.
            ctx.R0 = unchecked((uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4));
            SetNZ(ctx, 0u);
            ctx.R2 = 0u;
            if (!CallSubroutine(ctx, 0x02077ef6u, 0x020c9fa0u, Funcs.FUN_020C9FA0)) return;
        resume_at_FUN_020778A4_002077ef6:
            Scheduler.Cycles += 1L + Timing.FetchCycles(34045664u, 2, true);
            // Releases the five local words, then pops R4–R7 and the saved return address from the
            // layout the prologue wrote.
            ctx.R13 = ctx.R13 + 20u;
            uint frame = ctx.R13;
            ctx.R4 = Memory.Read32(frame);
            ctx.R5 = Memory.Read32(frame + 4u);
            ctx.R6 = Memory.Read32(frame + 8u);
            ctx.R7 = Memory.Read32(frame + 12u);
            // The popped LR is kept apart from ctx.R14, so the value handed to the return logic is
            // exactly what sits on the stack.
            uint returnAddress = Memory.Read32(frame + 16u);
            // Sequential-load saving for the five words, mirroring the saving taken for the
            // prologue's stores.
            Scheduler.Cycles -= Timing.SequentialSaving(frame, 5, false);
            // SP ends 40 bytes above its value after the prologue, which is the value it had on
            // entry.
            ctx.R13 = frame + 20u;
            // The return jump is charged with Thumb mode taken from bit 0 of the popped address.
            Scheduler.Cycles += Timing.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // A popped address equal to the entry LR means a normal return. Any other value means
            // the saved LR slot was changed during the run.
            if ((returnAddress & ~1u) != prevLR)
            {
                uint target = returnAddress & ~1u;
                // A changed return address that names one of these loop heads, or one of the
                // blocks right after a loop, re-enters the routine there, with R4–R7 as just
                // restored.
                switch (target)
                {
                    case 0x020778c8u: goto resume_at_FUN_020778A4_0020778c8;
                    case 0x02077976u: goto resume_at_FUN_020778A4_002077976;
                    case 0x0207798cu: goto resume_at_FUN_020778A4_00207798c;
                    case 0x020779fcu: goto resume_at_FUN_020778A4_0020779fc;
                    case 0x02077a16u: goto resume_at_FUN_020778A4_002077a16;
                    case 0x02077a48u: goto resume_at_FUN_020778A4_002077a48;
                    case 0x02077ab6u: goto resume_at_FUN_020778A4_002077ab6;
                    case 0x02077b50u: goto resume_at_FUN_020778A4_002077b50;
                    case 0x02077bb4u: goto resume_at_FUN_020778A4_002077bb4;
                    case 0x02077bb8u: goto resume_at_FUN_020778A4_002077bb8;
                    case 0x02077bdau: goto resume_at_FUN_020778A4_002077bda;
                    case 0x02077bfcu: goto resume_at_FUN_020778A4_002077bfc;
                    case 0x02077c4cu: goto resume_at_FUN_020778A4_002077c4c;
                    case 0x02077c4eu: goto resume_at_FUN_020778A4_002077c4e;
                    case 0x02077c72u: goto resume_at_FUN_020778A4_002077c72;
                    case 0x02077cd4u: goto resume_at_FUN_020778A4_002077cd4;
                    case 0x02077d44u: goto resume_at_FUN_020778A4_002077d44;
                }
                // Any other target inside this routine's code, such as a call-return label, is not
                // accepted as an entry and raises JumpError. The unsigned subtraction also
                // excludes addresses below the start: 0x020778a4 - 0x020778a6 wraps to 0xFFFFFFFE,
                // which is not below 1770.
                if (target - 0x020778a6u < 1770u)
                    throw JumpError("FUN_020778A4", 0x02077ef8u, returnAddress);
                // For targets outside the routine, R14 is captured before IndirectJump runs the
                // target, and TailJump then gets that value together with the entry LR.
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, linkRegister, prevLR);
            }
            // Clears CPSR bit 5 (the Thumb T bit, mask 0xffffffdf) and sets it from R14 bit 0.
            // After the last CallSubroutine, R14 is the call site plus one, so unless a callee
            // changed R14, T ends set.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
