/*
 * Emulates an ARM7 unsigned 32-bit divide: the dividend comes in R0 and the divisor in R1, and the
 * quotient goes out in R0 and the remainder in R1. The entry method either resumes at a pending
 * block or runs the prologue. The prologue returns early when the dividend is below the divisor;
 * otherwise it normalises the dividend and picks one of eight four-step blocks to start from. The
 * blocks then run to the end through the step helper, which passes R0, R1, R3 and the carry flag
 * from one call to the next, so the steps must run in order. Jumps through LR are mapped back to a
 * block, raised as an error, or handed to the indirect-jump and tail-jump helpers, and scheduler
 * cycles are charged along the way.
 */
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Value that the block-index helper maps to block 0; each later block starts BlockSize
            /// above the previous one, and there are BlockCount blocks.
            /// </summary>
            private const uint Fun037FB7C0FirstBlock = 58701844u;
            private const uint Fun037FB7C0BlockSize = 48u;
            private const int Fun037FB7C0BlockCount = 8;

            // Original(noted): FUN_037FB7C0
            public static void FUN_037FB7C0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(58701760u);
                // Return target captured on entry; a later jump to it ends the function, while any
                // other LR value is handled as a jump.
                uint tmp39 = ctx.R14 & ~1u;
                int block = -1;
                // If a pending resume matches one block's start value, execution skips the
                // prologue and continues from that block with the context as it stands.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    for (int i = 0; i < Fun037FB7C0BlockCount && block < 0; i++)
                    {
                        if (LibRecomp.ARM7.Recomp.TakePendingResume(Fun037FB7C0FirstBlock + (uint)i * Fun037FB7C0BlockSize))
                        {
                            block = i;
                        }
                    }
                }
                if (block < 0)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58701760u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58701760u);
                    }
                    // Unsigned compare of the dividend R0 with the divisor R1. C clear means the
                    // dividend is lower, so the quotient is 0 and the remainder is the dividend,
                    // e.g. 5 / 7 gives R0 = 0, R1 = 5.
                    uint tmp1 = ctx.R0;
                    uint tmp2 = ctx.R1;
                    uint tmp3 = tmp1 - tmp2;
                    ctx.N = (int)tmp3 < 0;
                    ctx.Z = tmp3 == 0;
                    ctx.C = tmp1 >= tmp2;
                    ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;

                    // if (lo) { r[1] = r[0] }
                    if (!ctx.C)
                    {
                        ctx.R1 = ctx.R0;
                    }

                    // if (lo) { r[0] = 0x00 }
                    if (!ctx.C)
                    {
                        ctx.R0 = 0u;
                    }

                    // if (lo) { bx(lr); return; }
                    if (!ctx.C)
                    {
                        uint tmp4 = ctx.R14;
                        NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0);
                        // A return to anywhere other than the entry LR is resolved: a block start
                        // continues in the division loop, a target inside the function's range
                        // that is not a block start throws, and anything else goes through the
                        // indirect and tail jump helpers.
                        if ((tmp4 & ~1u) != tmp39)
                        {
                            block = Fun037FB7C0BlockIndex(tmp4 & ~1u);
                            if (block < 0)
                            {
                                if ((tmp4 & ~1u) >= 58701762u && (tmp4 & ~1u) < 58702236u)
                                {
                                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB7C0", 58701772u, tmp4);
                                }
                                uint __savedRawLRArm_58701820 = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp4);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, __savedRawLRArm_58701820, tmp39);
                            }
                        }
                        if (block < 0)
                        {
                            // Sets CPSR bit 5 from bit 0 of LR, so the state on return follows the
                            // low bit of the return address.
                            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 0xFF);
                            return;
                        }
                    }
                    else
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 34;
                        // R2 is how far the dividend will be shifted left, starting at 28; R3
                        // holds the bits that this shift would push out, starting as R0 >> 4.
                        ctx.R2 = 28;
                        ctx.R3 = ctx.R0 >> 4;
                        uint tmp5 = ctx.R1;
                        // Three narrowing tests, by 16, 8 and 4 bits, each check with signed
                        // compares whether the divisor is at most the pending high bits; when it
                        // is, R2 drops and R3 keeps only the higher part. Example: 100 / 7 gives
                        // R3 = 6, no test passes, and R2 stays 28.
                        uint tmp6 = ctx.R3 >> 12;
                        uint tmp7 = tmp5 - tmp6;
                        ctx.N = (int)tmp7 < 0;
                        ctx.Z = tmp7 == 0;
                        ctx.V = (int)((tmp5 ^ tmp6) & (tmp5 ^ tmp7)) < 0;

                        // if (eq || lt) { r2 = r2 - 16 }
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            ctx.R2 = ctx.R2 - 16;
                        }

                        // if (eq || lt) { r3 = r3 >> 16 }
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            ctx.R3 = ctx.R3 >> 16;
                        }

                        uint tmp8 = ctx.R1;
                        uint tmp9 = ctx.R3 >> 4;
                        uint tmp10 = tmp8 - tmp9;
                        ctx.N = (int)tmp10 < 0;
                        ctx.Z = tmp10 == 0;
                        ctx.V = (int)((tmp8 ^ tmp9) & (tmp8 ^ tmp10)) < 0;

                        // if (eq || lt) { r2 = r2 - 8 }
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            ctx.R2 = ctx.R2 - 8;
                        }

                        // if (eq || lt) { r3 = r3 >> 8 }
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            ctx.R3 = ctx.R3 >> 8;
                        }

                        uint tmp11 = ctx.R1;
                        uint tmp12 = ctx.R3;
                        uint tmp13 = tmp11 - tmp12;
                        ctx.N = (int)tmp13 < 0;
                        ctx.Z = tmp13 == 0;
                        ctx.V = (int)((tmp11 ^ tmp12) & (tmp11 ^ tmp13)) < 0;

                        // if (eq || lt) { r2 = r2 - 4 }
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            ctx.R2 = ctx.R2 - 4;
                        }

                        // if (eq || lt) { r3 = r3 >> 4 }
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            ctx.R3 = ctx.R3 >> 4;
                        }
                        // Moves the dividend bits not held in R3 to the top of R0; the add below
                        // then pushes the top bit into C for the first step.
                        ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R2 & 0xFFu);
                        // The negated divisor lets each step subtract by adding, with a carry out
                        // meaning no borrow.
                        ctx.R1 = 0u - ctx.R1;
                        uint tmp14 = ctx.R0;
                        uint tmp15 = ctx.R0;
                        uint tmp16 = tmp14 + tmp15;
                        ctx.C = tmp16 < tmp14;
                        ctx.R0 = tmp16;
                        // R2 is a multiple of 4 from 0 to 28, so R2 * 12 equals (R2 / 4) * 48 and
                        // the target lands on block R2 / 4. Example: R2 = 28 gives 336, which is
                        // block 7, so only the last four of 32 steps run; R2 = 0 starts at block
                        // 0.
                        ctx.R2 = ctx.R2 + (ctx.R2 << 1);
                        uint tmp17 = 58701844u + (ctx.R2 << 2);
                        NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp17, false);
                        block = Fun037FB7C0BlockIndex(tmp17 & ~1u);
                        if (block < 0)
                        {
                            throw LibRecomp.ARM7.Recomp.SwitchError("FUN_037FB7C0", 58701836u, tmp17);
                        }
                    }
                }

                while (true)
                {
                    // Runs from the chosen block to the end, four steps per block, so a start at
                    // block k performs 32 - 4k steps, matching the 32 - R2 dividend bits left in
                    // R0 and R3.
                    for (; block < Fun037FB7C0BlockCount; block++)
                    {
                        bool lastBlock = block == Fun037FB7C0BlockCount - 1;
                        NTRModern.ARM7.Scheduler.Cycles += lastBlock ? 28 : 24;
                        for (int step = 0; step < 4; step++)
                        {
                            // Only the final step of the last block also updates N, Z and V; every
                            // step updates C, which carries the next dividend bit into the
                            // following step.
                            Fun037FB7C0DivideStep(ctx, lastBlock && step == 3);
                        }
                    }
                    // R3 ends as the remainder and R0 as the quotient, e.g. 100 / 7 leaves R0 = 14
                    // and R1 = 2.
                    ctx.R1 = ctx.R3;
                    uint tmp285 = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp285, (tmp285 & 1u) != 0);
                    // Same return handling as the early exit, but a block target restarts the loop
                    // at that block.
                    if ((tmp285 & ~1u) == tmp39)
                    {
                        break;
                    }
                    block = Fun037FB7C0BlockIndex(tmp285 & ~1u);
                    if (block < 0)
                    {
                        if ((tmp285 & ~1u) >= 58701762u && (tmp285 & ~1u) < 58702236u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB7C0", 58702232u, tmp285);
                        }
                        uint __savedRawLRArm_58702184 = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp285);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __savedRawLRArm_58702184, tmp39);
                        break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Maps a target value to its block index, or -1 when it is below block 0, not on a
            /// block boundary, or past the last block; e.g. FirstBlock + 96 gives 2 and FirstBlock
            /// + 100 gives -1.
            /// </summary>
            private static int Fun037FB7C0BlockIndex(uint target)
            {
                if (target < Fun037FB7C0FirstBlock)
                {
                    return -1;
                }
                uint offset = target - Fun037FB7C0FirstBlock;
                if (offset % Fun037FB7C0BlockSize != 0 || offset / Fun037FB7C0BlockSize >= Fun037FB7C0BlockCount)
                {
                    return -1;
                }
                return (int)(offset / Fun037FB7C0BlockSize);
            }

            private static void Fun037FB7C0DivideStep(LibRecomp.RecompContext ctx, bool setFlags)
            {
                uint remainderIn = ctx.R1;
                uint shifted = ctx.R3 << 1;
                uint carryIn = ctx.C ? 1u : 0u;
                // Adds the partial remainder shifted left, with the incoming carry as its low bit,
                // to the negated divisor in R1. The 64-bit sum overflows exactly when the shifted
                // value is at least the divisor.
                uint remainder = remainderIn + shifted + carryIn;
                ctx.C = ((ulong)remainderIn + (ulong)shifted + (ulong)carryIn) > 0xFFFFFFFFul;
                ctx.R3 = remainder;

                // if (lo) { r3 = r3 - r1 }
                if (!ctx.C)
                {
                    // No carry means the trial subtraction went below zero, so adding the divisor
                    // back restores the partial remainder.
                    ctx.R3 = ctx.R3 - ctx.R1;
                }
                uint quotient = ctx.R0;
                uint carry = ctx.C ? 1u : 0u;
                // Shifts the quotient left with this step's carry as the new low bit; the bit
                // shifted out of the top becomes C and feeds the next step as the next dividend
                // bit.
                uint next = quotient + quotient + carry;
                if (setFlags)
                {
                    ctx.N = (int)next < 0;
                    ctx.Z = next == 0;
                }
                ctx.C = ((ulong)quotient + (ulong)quotient + (ulong)carry) > 0xFFFFFFFFul;
                if (setFlags)
                {
                    // For a value added to itself, overflow is a change of sign between operand
                    // and result, which this expression tests.
                    ctx.V = (int)((quotient ^ next) & (quotient ^ next)) < 0;
                }
                ctx.R0 = next;
            }
        }
    }
}
