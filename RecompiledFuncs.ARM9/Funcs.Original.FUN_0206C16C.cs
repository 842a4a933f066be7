/*
 * Sets up an object passed in R0 from a count in R1 and an output pointer in R2. It first calls
 * FUN_0206B38C with the object, the address 84 bytes into it, and 1. It then writes a constant at
 * offset 0, stores −1 at offsets 72 and 76, clears bit 0 and sets bit 1 of the word at 80, and
 * records the count at 68. FUN_02026C94 is called with count × 48, and its result is stored both
 * at offset 64 and through the output pointer. A loop zeroes offsets 36 to 60, a second constant
 * replaces offset 0, and the object pointer is returned in R0.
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
        public static void FUN_0206C16C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206C16C);
            var returnAddress = ctx.R14 & ~1u;
            // The three resume points are the returns from the two calls and the loop head at
            // 0x0206C1A8.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206C180))
                {
                    goto L_00000000;
                }
                if (Recomp.TakePendingResume(0x0206C1A0))
                {
                    goto L_00000001;
                }
                if (Recomp.TakePendingResume(0x0206C1A8))
                {
                    goto L_00000002;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C160, 10, true);
            Recomp.NoteBlock(ctx, 0x0206C16C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206C16C);
            }
            {
                // Saves R3 through R7 and LR, because R4 to R7 hold the count, the object, the
                // output pointer and 1 across both calls.
                var t0 = ctx.R13;
                var t1 = t0 - 24;
                Memory.Write32(t1, ctx.R3);
                Memory.Write32(t1 + 4, ctx.R4);
                Memory.Write32(t1 + 8, ctx.R5);
                Memory.Write32(t1 + 12, ctx.R6);
                Memory.Write32(t1 + 16, ctx.R7);
                Memory.Write32(t1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 6, true);
                ctx.R13 = t0 - 24;
            }
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R6 = ctx.R2;
            {
                var t2 = ctx.R1;
                var t3 = 84u;
                var t4 = t2 + t3;
                ctx.C = t4 < t2;
                ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
                ctx.R1 = t4;
            }
            ctx.R2 = 1u;
            {
                var t5 = 1u;
                ctx.N = (int)t5 < 0;
                ctx.Z = t5 == 0u;
                // R7 keeps the value 1 through the call so that R7 − 2 can later produce
                // 0xFFFFFFFF.
                ctx.R7 = t5;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B38C, true);
            ctx.R14 = 0x0206C181;
            Recomp.PushActiveCall(0x0206C180);
            Funcs.FUN_0206B38C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C180))
            {
                return;
            }
        L_00000000:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C180, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C1BC);
            ctx.R0 = 34606256u;
            ctx.R1 = Loads.Word(ctx.R5 + 80);
            Memory.Write32(ctx.R5, ctx.R0);
            {
                var t6 = ctx.R7;
                var t7 = 2u;
                // 1 − 2 wraps to 0xFFFFFFFF, and C is cleared because 1 < 2 unsigned.
                var t8 = t6 - t7;
                ctx.C = t6 >= t7;
                ctx.V = (int)((t6 ^ t7) & (t6 ^ t8)) < 0;
                ctx.R0 = t8;
            }
            Memory.Write32(ctx.R5 + 72, ctx.R0);
            Memory.Write32(ctx.R5 + 76, ctx.R0);
            ctx.R0 = 1u;
            // Example: 0x00000005 loses bit 0 to become 0x4, then gains bit 1 to become 0x6.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 80, ctx.R0);
            ctx.R0 = 48u;
            {
                // The product wraps modulo 2^32. For example, a count of 3 gives 144.
                var t9 = ctx.R4 * ctx.R0;
                ctx.R0 = t9;
                ctx.N = (int)t9 < 0;
                ctx.Z = t9 == 0u;
            }
            Memory.Write32(ctx.R5 + 68, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94, true);
            ctx.R14 = 0x0206C1A1;
            Recomp.PushActiveCall(0x0206C1A0);
            Funcs.FUN_02026C94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C1A0))
            {
                return;
            }
        L_00000001:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1A0, 4, true);
            Memory.Write32(ctx.R5 + 64, ctx.R0);
            ctx.R2 = 0u;
            // R6 still holds the caller's R2, so the call's result is also written to that
            // caller-supplied location.
            Memory.Write32(ctx.R6, ctx.R0);
            // From here R2 is the loop index starting at 0, and R1 is the zero value to store.
            ctx.R1 = ctx.R2;
        // Resuming at 0x0206C1A8 enters the loop head directly, using whatever R1, R2 and R5 the
        // context already holds.
        L_00000002:
            uint t18;
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1A0, 6, true);
                Recomp.NoteBlock(ctx, 0x0206C1A8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206C1A8);
                }
                // Each pass stores R1 at object + 36 + 4 × index. Indexes 0 to 6 cover offsets 36
                // through 60.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R2 = ctx.R2 + 1;
                Memory.Write32(ctx.R0 + 36, ctx.R1);
                var t10 = ctx.R2;
                var t11 = 7u;
                var t12 = t10 - t11;
                ctx.N = (int)t12 < 0;
                ctx.V = (int)((t10 ^ t11) & (t10 ^ t12)) < 0;
                // N ≠ V after R2 − 7 means R2 < 7 as a signed value, so the loop repeats. After
                // the seventh store R2 reaches 7 and the loop exits.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C1A8, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C1A0, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C1C0);
                    // This second literal-pool constant overwrites the one stored at offset 0
                    // after the first call, so the object is left holding this value.
                    ctx.R0 = 34605728u;
                    Memory.Write32(ctx.R5, ctx.R0);
                    var t13 = ctx.R5;
                    var t14 = 0u;
                    var t15 = t13 + t14;
                    ctx.N = (int)t15 < 0;
                    ctx.Z = t15 == 0u;
                    ctx.C = t15 < t13;
                    ctx.V = (int)((t13 ^ t15) & (t14 ^ t15)) < 0;
                    ctx.R0 = t15;
                    var t16 = ctx.R13;
                    var t17 = t16;
                    ctx.R3 = Memory.Read32(t17);
                    ctx.R4 = Memory.Read32(t17 + 4);
                    ctx.R5 = Memory.Read32(t17 + 8);
                    ctx.R6 = Memory.Read32(t17 + 12);
                    ctx.R7 = Memory.Read32(t17 + 16);
                    t18 = Memory.Read32(t17 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t17, 6, false);
                    ctx.R13 = t16 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t18, (t18 & 1) != 0);
                    if ((t18 & ~1u) != returnAddress)
                    {
                        // A popped return address of 0x0206C1A8 re-enters the loop head instead of
                        // returning.
                        if ((t18 & ~1u) == 0x0206C1A8)
                        {
                            continue;
                        }
                        // Unsigned wrap limits the match to 0x0206C16E through 0x0206C1C3; landing
                        // inside this function raises an error.
                        if ((t18 & ~1u) - 0x0206C16E < 0x56)
                        {
                            throw Recomp.JumpError("FUN_0206C16C", 0x0206C1BA, t18);
                        }
                        var lr = ctx.R14;
                        Recomp.IndirectJump(ctx, t18);
                        Recomp.TailJump(ctx, lr, returnAddress);
                    }
                    break;
                }
            }
            // Bit 5 of CPSR is set from bit 0 of the popped address, restoring the caller's Thumb
            // or ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((t18 & 0x1) << 5), 0xFF);
        }
    }
}
