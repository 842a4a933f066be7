/*
 * Two routines that each read the word at 0x04000000 and one halfword above it (offset 0xC in the
 * first, 0xE in the second), then return in R0 either zero or an address built from bits 2–5 of
 * that halfword. Both follow the same shape: an optional resume into one of two tail blocks, entry
 * bookkeeping with cycle charging and event handling, a branch tree on the low three bits of the
 * word, and a dispatch loop that leaves through R14. State is shared through the RecompContext
 * registers and flags and the static Scheduler cycle counter. On exit each copies bit 0 of R14
 * into CPSR bit 5.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns R0 = 0 when the low three bits of the word are 5 or more and bit 7 of the
        /// halfword at 0x0400000C is set; otherwise returns the computed address. Overwrites R0 and
        /// the flags on every path.
        /// </summary>
        public static void FUN_02001FB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02001FB0u);
            // Bit 0 of the link register is dropped so the exit test matches the caller's address
            // whether or not it carries the Thumb bit.
            uint return_value = ctx.R14 & 0xFFFFFFFEu;
            uint next_block = 0u;
            // A pending resume skips entry bookkeeping and the branch tree, entering straight at
            // whichever tail block it names; if neither address matches, next_block stays 0 and
            // the normal entry runs.
            switch (Recomp.HasPendingResume ? 1 : 0)
            {
                case 1:
                    if (Recomp.TakePendingResume(0x02001FC4u))
                    {
                        next_block = 0x02001FC4u;
                    }
                    else if (Recomp.TakePendingResume(0x02001FD4u))
                    {
                        next_block = 0x02001FD4u;
                    }

                    break;
            }

            if (next_block == 0u)
            {
                // Cycles are charged before the event check, so this block's cost counts toward
                // reaching NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FA0u, 0x7, true);

                Recomp.NoteBlock(ctx, 0x02001FB0u);
                switch (Scheduler.Cycles >= Scheduler.NextEvent ? 1 : 0)
                {
                    case 1:
                        Recomp.HandleEvents(ctx, 0x02001FB0u);
                        break;
                }
                // A word-read cost at 0x02001FD8 is charged even though R2 receives its value
                // directly as a constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001FD8u);
                ctx.R2 = 0x4000000u;
                ctx.R0 = 0x7u;
                ctx.R1 = Loads.Word(ctx.R2 + 0x0u);
                // Only bits 0–2 of the word are kept, so R0 ranges from 0 to 7.
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R1 = Loads.Halfword(ctx.R2 + 0xCu);
                {
                    uint _0 = ctx.R0;
                    uint _1 = 0x5u;
                    uint _0_minus_1 = _0 - _1;
                    // These are the flags of R0 - 5, and N != V below means signed less-than,
                    // which for 0..7 is simply R0 < 5. Example: R0 = 3 gives 0xFFFFFFFE, so N is
                    // set, V is clear, and the branch is taken.
                    ctx.N = (_0_minus_1 & 0x80000000) > 0;
                    ctx.C = _0 >= _1;
                    ctx.V = ((_0 ^ _1) & (_0 ^ _0_minus_1) & 0x80000000) > 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001FC4u, true);
                    next_block = 0x02001FC4u;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FA0u, 0x1, true) + CPUTiming.FetchCycles(0x02001FC0u, 0x2, true);

                    // With R0 at 5, 6 or 7, bit 7 (0x80) of the halfword decides the path: clear
                    // falls into the address block, set jumps to the zero-return block.
                    ctx.R0 = 0x80u;
                    {
                        uint _0 = (ctx.R0);
                        uint _1 = (ctx.R1);
                        uint _2 = (_0 & _1);
                        ctx.Z = _2 == 0u;
                    }
                    next_block = 0x02001FC4u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02001FD4u, true);
                        next_block = 0x02001FD4u;
                    }
                }
            }

            while (true)
            {
                uint jump_target;
                uint error_site;
                if (next_block == 0x02001FC4u)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FC0u, 0x8, true);

                    // This computes R0 = (((R1 & 0x3C) >> 2) << 14) + 0x06200000, so bits 2–5 of
                    // the halfword pick a 16 KiB step. Example: halfword 0x0024 gives 9, then
                    // 0x24000, then 0x06224000.
                    ctx.R0 = 0x3Cu;
                    ctx.R0 = ctx.R0 & ctx.R1;
                    ctx.R0 = ctx.R0 >> 2;
                    ctx.R1 = ctx.R0 << 14;
                    ctx.R0 = 0x62u;
                    ctx.R0 = ctx.R0 << 20;
                    {
                        uint _0 = ctx.R1;
                        uint _1 = ctx.R0;
                        uint _2 = _0 + _1;
                        // With these operand ranges the largest sum is 0x0623C000, so the add
                        // never carries or overflows, and N and Z come out clear.
                        ctx.N = (int)_2 < 0;
                        ctx.Z = _2 == 0u;
                        ctx.C = _2 < _0;
                        ctx.V = (int)((_0 ^ _2) & (_1 ^ _2)) < 0;
                        ctx.R0 = _2;
                    }

                    jump_target = ctx.R14;
                    error_site = 0x02001FD2u;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FC0u, 0x2, true);

                    // This is the zero-return block: R0 = 0 leaves Z set and N clear, while C and
                    // V keep their earlier values.
                    ctx.R0 = 0x0u;
                    ctx.N = (ctx.R0 & 0x80000000) > 0;
                    ctx.Z = ctx.R0 == 0;

                    jump_target = ctx.R14;
                    error_site = 0x02001FD6u;
                }

                // Both blocks return through R14, which nothing here modifies, so the loop
                // normally ends at the break below after one pass.
                Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 0x1) != 0);
                if ((jump_target & 0xFFFFFFFE) == return_value)
                {
                    break;
                }

                uint _0_odd_masked = (jump_target & 0xFFFFFFFE);
                // A target equal to a tail block re-enters the loop at that block instead of
                // leaving the method.
                switch (_0_odd_masked)
                {
                    case 0x02001FC4u:
                        next_block = 0x02001FC4u;
                        continue;
                    case 0x02001FD4u:
                        next_block = 0x02001FD4u;
                        continue;
                }
                // The unsigned subtraction makes this a single range test: targets from 0x02001FB2
                // to 0x02001FDB that are not block starts raise JumpError, while lower addresses
                // wrap to large values and pass.
                if (_0_odd_masked - 0x02001FB2u < 0x2Au)
                    throw Recomp.JumpError("FUN_02001FB0", error_site, jump_target);
                {
                    // Any other target runs through IndirectJump, then TailJump receives the R14
                    // captured before that call together with this method's return_value.
                    uint _1 = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_target);
                    Recomp.TailJump(ctx, _1, return_value);
                }
                break;
            }

            // CPSR bit 5, the ARM Thumb state bit, is rewritten from bit 0 of R14, and all other
            // CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 255);
        }

        /// <summary>
        /// Same pattern as FUN_02001FB0, but it reads the halfword at 0x0400000E and splits the 0–7
        /// value three ways: below 3 computes the address, 6 or 7 returns zero, and 3 to 5 lets bit
        /// 7 of the halfword choose.
        /// </summary>
        public static void FUN_02001FDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02001FDCu);
            uint return_value = ctx.R14 & 0xFFFFFFFEu;
            uint next_block = 0u;
            switch (Recomp.HasPendingResume ? 1 : 0)
            {
                case 1:
                    if (Recomp.TakePendingResume(0x02001FF4u))
                    {
                        next_block = 0x02001FF4u;
                    }
                    else if (Recomp.TakePendingResume(0x02002004u))
                    {
                        next_block = 0x02002004u;
                    }

                    break;
            }

            if (next_block == 0u)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FC0u, 0x2, true) + CPUTiming.FetchCycles(0x02001FE0u, 0x5, true);

                Recomp.NoteBlock(ctx, 0x02001FDCu);
                switch (Scheduler.Cycles >= Scheduler.NextEvent ? 1 : 0)
                {
                    case 1:
                        Recomp.HandleEvents(ctx, 0x02001FDCu);
                        break;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002008u);
                ctx.R2 = 0x4000000u;
                ctx.R0 = 0x7u;
                ctx.R1 = Loads.Word(ctx.R2 + 0x0u);
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R1 = Loads.Halfword(ctx.R2 + 0xEu);
                {
                    uint _0 = ctx.R0;
                    uint _1 = 0x3u;
                    // This compare sets only N and V, which is all the signed less-than test below
                    // reads.
                    uint _0_minus_1 = _0 - _1;
                    ctx.N = (_0_minus_1 & 0x80000000) > 0;
                    ctx.V = ((_0 ^ _1) & (_0 ^ _0_minus_1) & 0x80000000) > 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001FF4u, true);
                    next_block = 0x02001FF4u;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FE0u, 0x2, true);

                    {
                        uint _0 = (ctx.R0);
                        uint _1 = 0x6u;
                        // The second compare is against 6, where N == V means R0 >= 6. Example: R0
                        // = 6 gives 0 with N and V clear, so the zero-return block is taken.
                        uint _2 = (_0 - _1);
                        ctx.N = (int)_2 < 0;
                        ctx.C = _0 >= _1;
                        ctx.V = (((_0 ^ _1) & (_0 ^ _2)) >> 31) > 0;
                    }
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02002004u, true);
                        next_block = 0x02002004u;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FE0u, 0x3, true);

                        // Only R0 values of 3, 4 or 5 reach here, and as in the first routine a
                        // clear bit 7 selects the address block.
                        ctx.R0 = 0x80u;
                        {
                            uint _0 = (ctx.R0);
                            uint _1 = (ctx.R1);
                            uint _2 = (_0 & _1);
                            ctx.Z = _2 == 0u;
                        }
                        next_block = 0x02001FF4u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002004u, true);
                            next_block = 0x02002004u;
                        }
                    }
                }
            }

            while (true)
            {
                uint jump_target;
                uint error_site;
                if (next_block == 0x02001FF4u)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001FE0u, 0x6, true) + CPUTiming.FetchCycles(0x02002000u, 0x2, true);

                    // This is the same computation as the first routine's address block; only the
                    // halfword source differs.
                    ctx.R0 = 0x3Cu;
                    ctx.R0 = ctx.R0 & ctx.R1;
                    ctx.R0 = ctx.R0 >> 2;
                    ctx.R1 = ctx.R0 << 14;
                    ctx.R0 = 0x62u;
                    ctx.R0 = ctx.R0 << 20;
                    {
                        uint _0 = ctx.R1;
                        uint _1 = ctx.R0;
                        uint _2 = _0 + _1;
                        ctx.N = (int)_2 < 0;
                        ctx.Z = _2 == 0u;
                        ctx.C = _2 < _0;
                        ctx.V = (int)((_0 ^ _2) & (_1 ^ _2)) < 0;
                        ctx.R0 = _2;
                    }

                    jump_target = ctx.R14;
                    error_site = 0x02002002u;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002000u, 0x2, true);

                    // This zero-return block likewise updates only N and Z, leaving C and V from
                    // the compares above.
                    ctx.R0 = 0x0u;
                    ctx.N = (ctx.R0 & 0x80000000) > 0;
                    ctx.Z = ctx.R0 == 0;

                    jump_target = ctx.R14;
                    error_site = 0x02002006u;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 0x1) != 0);
                if ((jump_target & 0xFFFFFFFE) == return_value)
                {
                    break;
                }

                uint _0_odd_masked = (jump_target & 0xFFFFFFFE);
                switch (_0_odd_masked)
                {
                    case 0x02001FF4u:
                        next_block = 0x02001FF4u;
                        continue;
                    case 0x02002004u:
                        next_block = 0x02002004u;
                        continue;
                }
                // The guarded range is 0x02001FDE to 0x0200200B, this routine's body after its
                // entry halfword.
                if (_0_odd_masked - 0x02001FDEu < 0x2Eu)
                    throw Recomp.JumpError("FUN_02001FDC", error_site, jump_target);
                {
                    uint _1 = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_target);
                    Recomp.TailJump(ctx, _1, return_value);
                }
                break;
            }

            // This restores CPSR bit 5 the same way as FUN_02001FB0.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 255);
        }
    }
}
