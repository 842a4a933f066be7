/*
 * Runs recompiled ARM7 Thumb routines against a shared RecompContext register file. Each block
 * adds its cost to Scheduler.Cycles and services events once the count reaches
 * Scheduler.NextEvent. FUN_0380342C copies R5 into R0 and sets R1 to 1. static_1_03803430 enters
 * with R0 and R1 already set. Both call FUN_038019E8 and then fall into FUN_03803434, which
 * restores R4–R6 from the stack and jumps to a popped address. static_1_0380344C turns the value
 * in R0 into a stage index and a 16-bit count, writes both to halfwords near 58749972 and returns
 * 1 in R0, or 0 when the value is too large.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry at 58733612 (0x0380342C). It sets R0 = R5 and R1 = 1, calls FUN_038019E8, then
        /// continues straight into FUN_03803434, so the registers saved on the stack are popped and
        /// control leaves through the stacked address.
        /// </summary>
        public static void FUN_0380342C(RecompContext ctx)
        {
            Recomp.NoteEntry(58733612u);
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 58733612u);
            // Cycles are charged before this check, so events that fall due within this block are
            // handled before any of its register or memory effects.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58733612u);
            }
            uint var_r5_val = ctx.R5;
            uint var_a_val = 0u;
            // Adding zero makes R0 a copy of R5. The carry comparison and the overflow test both
            // come out false, so C and V end up cleared.
            uint var_tmp_3392 = var_r5_val + var_a_val;
            ctx.C = var_tmp_3392 < var_r5_val;
            ctx.V = (int)((var_r5_val ^ var_tmp_3392) & (var_a_val ^ var_tmp_3392)) < 0;
            ctx.R0 = var_tmp_3392;
            uint var_r1_val = 1u;
            // N and Z are taken from the constant 1, so both end up false and replace the flags
            // from the add.
            ctx.N = (int)var_r1_val < 0;
            ctx.Z = var_r1_val == 0u;
            ctx.R1 = var_r1_val;
            Scheduler.Cycles += 4L;
            // 58733621 is 0x03803435: the return address 0x03803434 with bit 0 set to mark a Thumb
            // return. It matches the address pushed on the next line.
            ctx.R14 = 58733621u;
            Recomp.PushActiveCall(58733620u);
            FUN_038019E8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame cannot resume at 0x03803434, return at
            // once without running the epilogue. Otherwise fall through to it as the call's return
            // path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58733620u))
            {
                return;
            }
            // The epilogue is run directly rather than by returning, because the call's return
            // address is 0x03803434.
            FUN_03803434(ctx);
        }

        /// <summary>
        /// Second entry at 58733616, four bytes in, which skips the R0/R1 setup. Callers must
        /// already have R0 and R1 loaded; the call and epilogue then match FUN_0380342C.
        /// </summary>
        public static void static_1_03803430(RecompContext ctx)
        {
            Recomp.NoteEntry(58733616u);
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 58733616u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58733616u);
            }
            Scheduler.Cycles += 4L;
            ctx.R14 = 58733621u;
            Recomp.PushActiveCall(58733620u);
            FUN_038019E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58733620u))
            {
                return;
            }
            FUN_03803434(ctx);
        }

        /// <summary>
        /// Epilogue reached from both entries above. It pops R4, R5 and R6, then pops the return
        /// target into R3 and jumps there.
        /// </summary>
        public static void FUN_03803434(RecompContext ctx)
        {
            Recomp.NoteEntry(58733620u);
            // The entry value of R14, with the Thumb bit cleared, is where a plain return would
            // go. The popped target is compared against it.
            uint var_r14_val = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58733620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58733620u);
            }
            uint var_r13_val2 = ctx.R13;
            uint var_tmp_3393 = var_r13_val2;
            ctx.R4 = Memory.Read32(var_tmp_3393);
            ctx.R5 = Memory.Read32(var_tmp_3393 + 4);
            ctx.R6 = Memory.Read32(var_tmp_3393 + 8);
            // Three sequential stack loads cost less than three separate ones, so the saving is
            // subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_tmp_3393, 3);
            ctx.R13 = var_r13_val2 + 12;
            uint var_r13_val = ctx.R13;
            uint var_tmp_3394 = var_r13_val;
            ctx.R3 = Memory.Read32(var_tmp_3394);
            ctx.R13 = var_r13_val + 4;
            uint var_tmp_3395 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_3395, (var_tmp_3395 & 1u) != 0);
            // A popped target equal to the entry return address is an ordinary return, and only
            // the Thumb bit is updated below.
            if ((var_tmp_3395 & ~1u) != var_r14_val)
            {
                // Unsigned subtraction makes this a range test. Targets 58733622 through 58733625
                // give 0 to 3, and anything lower wraps to a huge value. So only those four
                // addresses inside this routine, which have no entry point here, raise a jump
                // error.
                if (((var_tmp_3395 & ~1u) - 58733622u) < 4u)
                {
                    throw Recomp.JumpError("FUN_03803434", 58733624u, var_tmp_3395);
                }
                uint var_r14_saved = ctx.R14;
                // Any other target runs as a separate indirect jump, and TailJump then reconciles
                // the saved R14 with the return address captured at entry.
                Recomp.IndirectJump(ctx, var_tmp_3395);
                Recomp.TailJump(ctx, var_r14_saved, var_r14_val);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, as a BX to R14 would.
            // All other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Entry at 58733644 (0x0380344C). It picks the smallest shift of 0, 6, 8 or 10 for which
        /// R0 &lt; 65536 &lt;&lt; shift. It then writes the stage index (0–3) to the halfword at
        /// 58749972 + 54 and 65536 - (R0 &gt;&gt; shift) to the one at 58749972 + 52, and returns 1
        /// in R0. Example: R0 = 100000 is not below 65536 but is below 4194304, so index 1 is
        /// stored, and 100000 &gt;&gt; 6 = 1562 gives a count of 63974.
        /// </summary>
        public static void static_1_0380344C(RecompContext ctx)
        {
            Recomp.NoteEntry(58733644u);
            uint var_r14_val = ctx.R14 & ~1u;
            // When execution is resuming into this routine, the pending resume address picks the
            // stage label to restart at, skipping the entry cycle charge and event check. An
            // address that matches none falls through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58733666u))
                {
                    goto label0380346A;
                }
                else if (Recomp.TakePendingResume(58733688u))
                {
                    goto label03803480;
                }
                else if (Recomp.TakePendingResume(58733710u))
                {
                    goto label03803496;
                }
                else if (Recomp.TakePendingResume(58733732u))
                {
                    goto label038034AC;
                }
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 58733644u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58733644u);
            }
            // R2 = 1 << 16 = 65536 stays fixed for the whole routine. It is the base of every
            // threshold and of every stored count.
            ctx.R2 = 1u;
            ctx.R2 = ctx.R2 << 16;
            uint var_r0_val = ctx.R0;
            uint var_r2_val = ctx.R2;
            ctx.C = var_r0_val >= var_r2_val;
            // Carry set means R0 ≥ 65536, so this stage does not apply and control passes to the
            // next threshold.
            if (ctx.C)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 18L;
                ctx.R1 = 58749972u;
                ctx.R3 = 0u;
                Memory.Write16(ctx.R1 + 54, (ushort)ctx.R3);
                uint var_r2_val2 = ctx.R2;
                uint var_r0_val2 = ctx.R0;
                uint var_tmp_3396 = var_r2_val2 - var_r0_val2;
                ctx.C = var_r2_val2 >= var_r0_val2;
                ctx.V = (int)((var_r2_val2 ^ var_r0_val2) & (var_r2_val2 ^ var_tmp_3396)) < 0;
                ctx.R0 = var_tmp_3396;
                // Only the low 16 bits are stored. R0 = 0 gives 65536 - 0 = 65536, which is stored
                // as 0; for 1 ≤ R0 < 65536 the count fits exactly.
                Memory.Write16(ctx.R1 + 52, (ushort)ctx.R0);
                uint var_r0_val3 = 1u;
                ctx.N = (int)var_r0_val3 < 0;
                ctx.Z = var_r0_val3 == 0u;
                ctx.R0 = var_r0_val3;
                uint var_tmp_3397 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_3397, (var_tmp_3397 & 1u) != 0);
                // Each exit returns through R14. A target equal to the entry return address is a
                // normal return, while one of the four listed resume addresses re-enters the
                // matching stage.
                if ((var_tmp_3397 & ~1u) != var_r14_val)
                {
                    switch (var_tmp_3397 & ~1u)
                    {
                        case 58733666:
                            goto label0380346A;
                        case 58733688:
                            goto label03803480;
                        case 58733710:
                            goto label03803496;
                        case 58733732:
                            goto label038034AC;
                    }
                    // Targets from 58733646 up to 58733739 that are not resume addresses lie
                    // inside this routine without an entry point, so they throw instead of
                    // jumping.
                    if (((var_tmp_3397 & ~1u) - 58733646u) < 94u)
                    {
                        throw Recomp.JumpError("static_1_0380344C", 58733664u, var_tmp_3397);
                    }
                    uint var_r14_saved = ctx.R14;
                    Recomp.IndirectJump(ctx, var_tmp_3397);
                    Recomp.TailJump(ctx, var_r14_saved, var_r14_val);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            label0380346A:
            Scheduler.Cycles += 6L;
            // The threshold is 65536 << 6 = 4194304. Values from 65536 up to 4194303 land in this
            // stage and are divided by 64.
            ctx.R1 = ctx.R2 << 6;
            uint var_r0_val4 = ctx.R0;
            uint var_r1 = ctx.R1;
            ctx.C = var_r0_val4 >= var_r1;
            if (ctx.C)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 20L;
                ctx.R1 = 58749972u;
                ctx.R3 = 1u;
                // After the shift R0 lies between 1024 and 65535, so the stored count 65536 - R0
                // lies between 1 and 64512.
                ctx.R0 = ctx.R0 >> 6;
                Memory.Write16(ctx.R1 + 54, (ushort)ctx.R3);
                uint var_r2_val4 = ctx.R2;
                uint var_r0_val5 = ctx.R0;
                uint var_tmp_3398 = var_r2_val4 - var_r0_val5;
                ctx.C = var_r2_val4 >= var_r0_val5;
                ctx.V = (int)((var_r2_val4 ^ var_r0_val5) & (var_r2_val4 ^ var_tmp_3398)) < 0;
                ctx.R0 = var_tmp_3398;
                Memory.Write16(ctx.R1 + 52, (ushort)ctx.R0);
                uint var_r0_val6 = 1u;
                ctx.N = (int)var_r0_val6 < 0;
                ctx.Z = var_r0_val6 == 0u;
                ctx.R0 = var_r0_val6;
                uint var_tmp_3399 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_3399, (var_tmp_3399 & 1u) != 0);
                if ((var_tmp_3399 & ~1u) != var_r14_val)
                {
                    switch (var_tmp_3399 & ~1u)
                    {
                        case 58733666:
                            goto label0380346A;
                        case 58733688:
                            goto label03803480;
                        case 58733710:
                            goto label03803496;
                        case 58733732:
                            goto label038034AC;
                    }
                    if (((var_tmp_3399 & ~1u) - 58733646u) < 94u)
                    {
                        throw Recomp.JumpError("static_1_0380344C", 58733686u, var_tmp_3399);
                    }
                    uint var_r14_saved = ctx.R14;
                    Recomp.IndirectJump(ctx, var_tmp_3399);
                    Recomp.TailJump(ctx, var_r14_saved, var_r14_val);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            label03803480:
            Scheduler.Cycles += 6L;
            // The threshold is 65536 << 8 = 16777216, with index 2 and division by 256. R0 from
            // 4194304 to 16777215 shifts to 16384 through 65535.
            ctx.R1 = ctx.R2 << 8;
            uint var_r0_val7 = ctx.R0;
            uint var_r1_val3 = ctx.R1;
            ctx.C = var_r0_val7 >= var_r1_val3;
            if (ctx.C)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 20L;
                ctx.R1 = 58749972u;
                ctx.R3 = 2u;
                ctx.R0 = ctx.R0 >> 8;
                Memory.Write16(ctx.R1 + 54, (ushort)ctx.R3);
                uint var_r2_val6 = ctx.R2;
                uint var_r0_val8 = ctx.R0;
                uint var_tmp_3400 = var_r2_val6 - var_r0_val8;
                ctx.C = var_r2_val6 >= var_r0_val8;
                ctx.V = (int)((var_r2_val6 ^ var_r0_val8) & (var_r2_val6 ^ var_tmp_3400)) < 0;
                ctx.R0 = var_tmp_3400;
                Memory.Write16(ctx.R1 + 52, (ushort)ctx.R0);
                uint var_r0_val9 = 1u;
                ctx.N = (int)var_r0_val9 < 0;
                ctx.Z = var_r0_val9 == 0u;
                ctx.R0 = var_r0_val9;
                uint var_tmp_3401 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_3401, (var_tmp_3401 & 1u) != 0);
                if ((var_tmp_3401 & ~1u) != var_r14_val)
                {
                    switch (var_tmp_3401 & ~1u)
                    {
                        case 58733666:
                            goto label0380346A;
                        case 58733688:
                            goto label03803480;
                        case 58733710:
                            goto label03803496;
                        case 58733732:
                            goto label038034AC;
                    }
                    if (((var_tmp_3401 & ~1u) - 58733646u) < 94u)
                    {
                        throw Recomp.JumpError("static_1_0380344C", 58733708u, var_tmp_3401);
                    }
                    uint var_r14_saved = ctx.R14;
                    Recomp.IndirectJump(ctx, var_tmp_3401);
                    Recomp.TailJump(ctx, var_r14_saved, var_r14_val);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            label03803496:
            Scheduler.Cycles += 6L;
            // The threshold is 65536 << 10 = 67108864, with index 3 and division by 1024. R0 from
            // 16777216 to 67108863 shifts to 16384 through 65535.
            ctx.R1 = ctx.R2 << 10;
            uint var_r0_val10 = ctx.R0;
            uint var_r1_val5 = ctx.R1;
            uint var_tmp_3402 = var_r0_val10 - var_r1_val5;
            ctx.C = var_r0_val10 >= var_r1_val5;
            ctx.V = (int)((var_r0_val10 ^ var_r1_val5) & (var_r0_val10 ^ var_tmp_3402)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 20L;
                ctx.R1 = 58749972u;
                ctx.R3 = 3u;
                ctx.R0 = ctx.R0 >> 10;
                Memory.Write16(ctx.R1 + 54, (ushort)ctx.R3);
                uint var_r2_val8 = ctx.R2;
                uint var_r0_val11 = ctx.R0;
                uint var_tmp_3403 = var_r2_val8 - var_r0_val11;
                ctx.C = var_r2_val8 >= var_r0_val11;
                ctx.V = (int)((var_r2_val8 ^ var_r0_val11) & (var_r2_val8 ^ var_tmp_3403)) < 0;
                ctx.R0 = var_tmp_3403;
                Memory.Write16(ctx.R1 + 52, (ushort)ctx.R0);
                uint var_r0_val12 = 1u;
                ctx.N = (int)var_r0_val12 < 0;
                ctx.Z = var_r0_val12 == 0u;
                ctx.R0 = var_r0_val12;
                uint var_tmp_3404 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_3404, (var_tmp_3404 & 1u) != 0);
                if ((var_tmp_3404 & ~1u) != var_r14_val)
                {
                    switch (var_tmp_3404 & ~1u)
                    {
                        case 58733666:
                            goto label0380346A;
                        case 58733688:
                            goto label03803480;
                        case 58733710:
                            goto label03803496;
                        case 58733732:
                            goto label038034AC;
                    }
                    if (((var_tmp_3404 & ~1u) - 58733646u) < 94u)
                    {
                        throw Recomp.JumpError("static_1_0380344C", 58733730u, var_tmp_3404);
                    }
                    uint var_r14_saved = ctx.R14;
                    Recomp.IndirectJump(ctx, var_tmp_3404);
                    Recomp.TailJump(ctx, var_r14_saved, var_r14_val);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            label038034AC:
            Scheduler.Cycles += 4L;
            // R0 ≥ 67108864 is past every threshold. No halfword is written, and R0 is set to 0
            // instead of the 1 returned by every stage that wrote the halfwords.
            uint var_r0_val13 = 0u;
            ctx.N = (int)var_r0_val13 < 0;
            ctx.Z = var_r0_val13 == 0u;
            ctx.R0 = var_r0_val13;
            uint var_tmp_3405 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_3405, (var_tmp_3405 & 1u) != 0);
            if ((var_tmp_3405 & ~1u) != var_r14_val)
            {
                switch (var_tmp_3405 & ~1u)
                {
                    case 58733666:
                        goto label0380346A;
                    case 58733688:
                        goto label03803480;
                    case 58733710:
                        goto label03803496;
                    case 58733732:
                        goto label038034AC;
                }
                if (((var_tmp_3405 & ~1u) - 58733646u) < 94u)
                {
                    throw Recomp.JumpError("static_1_0380344C", 58733734u, var_tmp_3405);
                }
                uint var_r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, var_tmp_3405);
                Recomp.TailJump(ctx, var_r14_saved, var_r14_val);
            }
            // A normal return here also takes the Thumb state from bit 0 of R14, as the stage
            // exits do.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
