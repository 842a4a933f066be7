/*
 * Runs a translated routine that reads the word at R0+0x50, keeps its low two bits, and returns 1
 * or 0 in R0. When those bits equal 3, the result is 1 if the word at R0+0x5c is nonzero and 0 if
 * it is zero. For any other value, R1 is compared with a fixed constant, and the result is 1 only
 * on equality. Each exit charges cycles to Scheduler.Cycles. It then returns to the caller and
 * restores the Thumb bit from R14, or, if R14 no longer matches its entry value, re-enters a
 * labelled block or jumps elsewhere.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All state passes through ctx. R0 holds the input base address and R14 the return
        /// address. On return, R0 is 0 or 1, N is clear, and Z is set only for 0.
        /// </summary>
        public static void FUN_02022D18(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_2D18);
            // This is the return address with bit 0 cleared, and every exit compares against it to
            // tell a plain return from a changed R14. For example, R14 = 0x02001235 gives
            // 0x02001234.
            var entrySecureMode = ctx.R14 & 0xFFFFFFFEu;
            // Resume the suspended sequence if there's anything pending
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202_2D2C)) {
                    goto SPLIT_02022D2C;
                }
                if (Recomp.TakePendingResume(0x0202_2D30)) {
                    goto SPLIT_02022D30;
                }
                if (Recomp.TakePendingResume(0x0202_2D3A)) {
                    goto SPLIT_02022D3A;
                }
            }
            // Cycles are added before the event check, so events due by Scheduler.NextEvent are
            // handled before the load below runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D00, 4, true)
                + CPUTiming.FetchCycles(0x0202_2D20, 1, true);
            Recomp.NoteBlock(ctx, 0x0202_2D18);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202_2D18);
            ctx.R1 = Loads.Word(ctx.R0 + 0x50);
            // Shifting left and then right by 30 keeps only bits 0-1 of the loaded word, so R1 is
            // 0 to 3. For example, 0x0000000E becomes 2.
            ctx.R1 = unchecked(ctx.R1 << 0x1E);
            ctx.R1 = ctx.R1 >> 0x1E;
            var modeDiff = unchecked(ctx.R1 - 3);
            ctx.Z = 0 == modeDiff;
            // Any value other than 3 goes to the constant comparison at SPLIT_02022D30, with R1
            // still holding the two-bit value.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_2D30, true);
                goto SPLIT_02022D30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D20, 3, true);
            ctx.R0 = Loads.Word(ctx.R0 + 0x5c);
            var lhs = ctx.R0;
            var rhs = 0u;
            // Comparing against zero sets Z only when the word at R0+0x5c is zero. With rhs 0, C
            // always comes out true and V always false.
            var diff = unchecked(lhs - rhs);
            ctx.Z = 0 == diff;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            // A zero word returns 0 through SPLIT_02022D2C, and a nonzero word falls through to
            // return 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_2D2C, true);
                goto SPLIT_02022D2C;
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D20, 2, true);
                // A result of 1 leaves N and Z clear, so flag tests agree with R0.
                var result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = 0 == result;
                ctx.R0 = result;
                {
                    // This return sequence is repeated at every exit: charge the jump, then decide
                    // from R14 how to leave.
                    var __ret = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                    // Equality means R14 still matches its entry value apart from bit 0, so this
                    // is a plain return.
                    if ((__ret & 0xFFFFFFFEu) != entrySecureMode)
                    {
                        // A changed R14 that lands on one of the labelled blocks is followed by
                        // jumping there inside this method instead of leaving.
                        switch (__ret & 0xFFFFFFFEu)
                        {
                            case 0x0202_2D2C:
                                goto SPLIT_02022D2C;
                            case 0x0202_2D30:
                                goto SPLIT_02022D30;
                            case 0x0202_2D3A:
                                goto SPLIT_02022D3A;
                        }
                        // The unsigned subtraction wraps addresses below 0x02022D1A to large
                        // values, so only targets from 0x02022D1A through 0x02022D43 throw. For
                        // example, 0x02022D44 gives 0x2A and is passed on to IndirectJump.
                        if ((__ret & 0xFFFFFFFEu) - 0x0202_2D1Au < 0x2A) throw Recomp.JumpError("FUN_02022D18", 0x0202_2D2A, __ret);
                        {
                            // R14 is captured before IndirectJump runs and is then handed to
                            // TailJump together with the entry value.
                            var nextReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, __ret);
                            Recomp.TailJump(ctx, nextReturn, entrySecureMode);
                        }
                    }
                    // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, so an odd return
                    // address resumes in Thumb state and an even one in ARM state.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
            // This block is reached when the word at R0+0x5c is zero, or by a resume or dispatch
            // to 0x02022D2C. It returns 0 with Z set.
            SPLIT_02022D2C:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D20, 2, true);
                var result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = 0 == result;
                ctx.R0 = result;
                {
                    var __ret = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                    if ((__ret & 0xFFFFFFFEu) != entrySecureMode)
                    {
                        switch (__ret & 0xFFFFFFFEu)
                        {
                            case 0x0202_2D2C:
                                goto SPLIT_02022D2C;
                            case 0x0202_2D30:
                                goto SPLIT_02022D30;
                            case 0x0202_2D3A:
                                goto SPLIT_02022D3A;
                        }
                        // This is the same range check as the first exit; only the address
                        // reported to JumpError differs.
                        if ((__ret & 0xFFFFFFFEu) - 0x0202_2D1Au < 0x2A) throw Recomp.JumpError("FUN_02022D18", 0x0202_2D2E, __ret);
                        {
                            var nextReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, __ret);
                            Recomp.TailJump(ctx, nextReturn, entrySecureMode);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
            // R0 is overwritten with the constant, and cycles for a word read at 0x02022D40 are
            // charged. On the normal path R1 holds the two-bit value from R0+0x50, while resumes
            // and dispatches arrive with whatever R1 already holds.
            SPLIT_02022D30:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D20, 3, true)
                    + CPUTiming.ReadWordCycles(0x0202_2D40);
                ctx.R0 = 0x5350434Eu;
                var tag = ctx.R1;
                var magic = ctx.R0;
                var tagDiff = unchecked(tag - magic);
                ctx.Z = 0 == tagDiff;
                ctx.C = tag >= magic;
                ctx.V = (int)((tag ^ magic) & (tag ^ tagDiff)) < 0;
                // A mismatch goes to SPLIT_02022D3A and returns 0, and a match falls through to
                // return 1.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_2D3A, true);
                    goto SPLIT_02022D3A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D20, 2, true);
                var result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = 0 == result;
                ctx.R0 = result;
                {
                    var __ret = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                    if ((__ret & 0xFFFFFFFEu) != entrySecureMode)
                    {
                        switch (__ret & 0xFFFFFFFEu)
                        {
                            case 0x0202_2D2C:
                                goto SPLIT_02022D2C;
                            case 0x0202_2D30:
                                goto SPLIT_02022D30;
                            case 0x0202_2D3A:
                                goto SPLIT_02022D3A;
                        }
                        if ((__ret & 0xFFFFFFFEu) - 0x0202_2D1Au < 0x2A) throw Recomp.JumpError("FUN_02022D18", 0x0202_2D38, __ret);
                        {
                            var nextReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, __ret);
                            Recomp.TailJump(ctx, nextReturn, entrySecureMode);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
            // This is the shared exit for a constant mismatch, a resume or a dispatch to
            // 0x02022D3A. It sets R0 to 0 with Z set and N clear.
            SPLIT_02022D3A:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_2D20, 2, true);
                var result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = 0 == result;
                ctx.R0 = result;
                {
                    var __ret = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                    if ((__ret & 0xFFFFFFFEu) != entrySecureMode)
                    {
                        switch (__ret & 0xFFFFFFFEu)
                        {
                            case 0x0202_2D2C:
                                goto SPLIT_02022D2C;
                            case 0x0202_2D30:
                                goto SPLIT_02022D30;
                            case 0x0202_2D3A:
                                goto SPLIT_02022D3A;
                        }
                        if ((__ret & 0xFFFFFFFEu) - 0x0202_2D1Au < 0x2A) throw Recomp.JumpError("FUN_02022D18", 0x0202_2D3C, __ret);
                        {
                            var nextReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, __ret);
                            Recomp.TailJump(ctx, nextReturn, entrySecureMode);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
