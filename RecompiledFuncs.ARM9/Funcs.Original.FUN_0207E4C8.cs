/*
 * Emulates a short guest Thumb routine that looks up a value from a category in R0 and an index in
 * R1 and returns it in R0. A negative R1 returns 0. R0 values 20 to 23 pick one of four
 * fixed-table loads through a byte table, and each load scales R1. Every other R0, including
 * values below 20, which wrap past 3 as unsigned, reads a halfword from a table indexed by both R0
 * and R1. Each path charges its fetch, read and jump costs to Scheduler.Cycles and ends in the
 * same bx r14 sequence, which either returns or passes control elsewhere.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using NTRModern;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207E4C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207E4C8);
            // The caller's return address with the Thumb bit cleared. Each bx r14 sequence
            // compares against it, so a plain return is told apart from a jump back into this
            // routine or into another routine.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label whose address was
            // recorded and skips the entry checks. The address is consumed by TakePendingResume,
            // so a later call starts at the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207E4E4)) goto L_1;
                if (Recomp.TakePendingResume(0x0207E4EC)) goto L_2;
                if (Recomp.TakePendingResume(0x0207E4F4)) goto L_3;
                if (Recomp.TakePendingResume(0x0207E4FC)) goto L_4;
                if (Recomp.TakePendingResume(0x0207E504)) goto L_5;
                if (Recomp.TakePendingResume(0x0207E518)) goto L_6;
            }
            // Cycle costs are charged in blocks of instructions before they run, so the event
            // check below sees the cost of this first block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4C0, 2, true);

            Recomp.NoteBlock(ctx, 0x0207E4C8);
            // Scheduled events run once the accumulated cycles reach the next event time. This
            // happens before any register changes, so the events see the registers as they were at
            // entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207E4C8);
            }
            {
                // cmp r1, #0 sets N, C and V. The blt below takes the branch when N != V, which
                // means R1 is negative as a signed value. For example, R1 = 0xFFFFFFFF gives N = 1
                // and V = 0, so the branch goes to the path that returns 0.
                uint lhsS1 = ctx.R1;
                uint rhsS1 = 0;
                uint resultS1 = lhsS1 - rhsS1;
                ctx.N = (int)(resultS1) < 0;
                ctx.C = lhsS1 >= rhsS1;
                ctx.V = (int)((lhsS1 ^ rhsS1) & (lhsS1 ^ resultS1)) < 0;
            }
            // blt -> 0x0207E518
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E518, true);
                goto L_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4C0, 4, true);
            ctx.R2 = ctx.R0;
            // The category is rebased so that 20 to 23 become 0 to 3. A smaller R0 wraps around:
            // R0 = 10 gives 0xFFFFFFF6.
            ctx.R2 = ctx.R2 - 20u;
            {
                // cmp r2, #3 only needs Z and C, because bhi means "unsigned greater than" (C set
                // and Z clear). Rebased values 4 and above, and every wrapped value, go to the
                // two-index table path.
                uint lhsS2 = ctx.R2;
                uint rhsS2 = 3;
                uint resultS2 = lhsS2 - rhsS2;
                ctx.Z = resultS2 == 0;
                ctx.C = lhsS2 >= rhsS2;
            }
            // bhi -> 0x0207E504
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E504, true);
                goto L_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4C0, 6, true);
            {
                // Adding zero leaves R2 unchanged. It only updates V the way the guest add
                // instruction does.
                uint lhsALU = ctx.R2;
                uint rhsALU = 0;
                uint result = lhsALU + rhsALU;
                ctx.V = (int)((lhsALU ^ result) & (rhsALU ^ result)) < 0;
                ctx.R2 = result;
            }
            // These two steps form the address of a byte table that sits just after this code: the
            // byte read is at 0x0207E4E0 + R2, for R2 in 0 to 3.
            ctx.R2 += 0x0207E4DA;
            ctx.R2 = Memory.Read8(ctx.R2 + 6);
            // Sign-extending from bit 15 leaves the byte unchanged, because Read8 returns a value
            // from 0 to 255.
            ctx.R2 = (uint)((long)(int)(((uint)(int)(ctx.R2) << 16)) >> 16);
            {
                // The table byte is added to 0x0207E4E2 to form the branch target, and bit 0 is
                // ignored when matching. A byte of 2 gives 0x0207E4E4 (L_1), 10 gives L_2, 18
                // gives L_3 and 26 gives L_4. Any other value throws a SwitchError.
                var target = 0x0207E4E2 + ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                switch (target & ~1u)
                {
                    case 0x0207E4E4: goto L_1;
                    case 0x0207E4EC: goto L_2;
                    case 0x0207E4F4: goto L_3;
                    case 0x0207E4FC: goto L_4;
                    default: throw Recomp.SwitchError("FUN_0207E4C8", 0x0207E4DE, target);
                }
            }
        L_1:;
            // 0x0207E4E4: ldr r0, =0x0219FC78
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4E0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E51C);
            // Base address of a table of 4-byte entries; the halfword at the start of entry R1 is
            // returned.
            ctx.R0 = 0x0219FC78;
            {
                // lsls r1, r1, #2 scales the index by 4 and sets the flags. C takes bit 30, the
                // last bit shifted out. R1 is overwritten, so the caller sees the scaled index
                // after return.
                uint valS2 = ctx.R1 << 2;
                ctx.N = (int)valS2 < 0;
                ctx.Z = valS2 == 0;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = valS2;
            }
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            // bx r14
            {
                // Shared return sequence. If the target is the caller's address, only the CPSR
                // Thumb bit (0x20) is set from bit 0 of the target, and the routine returns.
                uint bxTargetS3 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bxTargetS3, (bxTargetS3 & 1u) != 0u);
                if ((bxTargetS3 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bxTargetS3 & 1u) << 5), 0xFF);
                    return;
                }
                // A target that lands on one of this routine's own labels continues there instead
                // of leaving the C# method.
                switch (bxTargetS3 & ~1u)
                {
                    case 0x0207E4E4: goto L_1;
                    case 0x0207E4EC: goto L_2;
                    case 0x0207E4F4: goto L_3;
                    case 0x0207E4FC: goto L_4;
                    case 0x0207E504: goto L_5;
                    case 0x0207E518: goto L_6;
                }
                // A target inside this routine's address range that is not a known label cannot be
                // reached from here, so it throws a JumpError.
                if ((bxTargetS3 & ~1u) >= 0x0207E4CA && (bxTargetS3 & ~1u) < 0x0207E534)
                {
                    throw Recomp.JumpError("FUN_0207E4C8", 0x0207E4EA, bxTargetS3);
                }
                // Any other target runs as an indirect jump. TailJump then works with the saved
                // R14 and the caller's address, and the Thumb bit is restored from R14 before
                // returning.
                var tjReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, bxTargetS3);
                Recomp.TailJump(ctx, tjReturnAddr, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        L_2:;
            // 0x0207E4EC: ldr r0, =0x0219F918
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4E0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E520);
            // Base of a byte table with 2-byte entries, read at R1 * 2. The lsls by 1 below takes
            // C from bit 31 of the unscaled index.
            ctx.R0 = 0x0219F918;
            {
                uint valS4 = ctx.R1 << 1;
                ctx.N = (int)valS4 < 0;
                ctx.Z = valS4 == 0;
                ctx.C = (ctx.R1 & 0x80000000) != 0;
                ctx.R1 = valS4;
            }
            // Only the first byte of each 2-byte entry is loaded. It is zero-extended into R0.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // bx r14
            {
                uint bxTargetS5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bxTargetS5, (bxTargetS5 & 1u) != 0u);
                if ((bxTargetS5 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bxTargetS5 & 1u) << 5), 0xFF);
                    return;
                }
                switch (bxTargetS5 & ~1u)
                {
                    case 0x0207E4E4: goto L_1;
                    case 0x0207E4EC: goto L_2;
                    case 0x0207E4F4: goto L_3;
                    case 0x0207E4FC: goto L_4;
                    case 0x0207E504: goto L_5;
                    case 0x0207E518: goto L_6;
                }
                if ((bxTargetS5 & ~1u) >= 0x0207E4CA && (bxTargetS5 & ~1u) < 0x0207E534)
                {
                    throw Recomp.JumpError("FUN_0207E4C8", 0x0207E4F2, bxTargetS5);
                }
                var tjReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, bxTargetS5);
                Recomp.TailJump(ctx, tjReturnAddr, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        L_3:;
            // 0x0207E4F4: ldr r0, =0x0219F960
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4E0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E524);
            // A second byte table with the same layout and 2-byte scaling as the one at L_2, at a
            // different base.
            ctx.R0 = 0x0219F960;
            {
                uint valS6 = ctx.R1 << 1;
                ctx.N = (int)valS6 < 0;
                ctx.Z = valS6 == 0;
                ctx.C = (ctx.R1 & 0x80000000) != 0;
                ctx.R1 = valS6;
            }
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // bx r14
            {
                uint bxTargetS7 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bxTargetS7, (bxTargetS7 & 1u) != 0u);
                if ((bxTargetS7 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bxTargetS7 & 1u) << 5), 0xFF);
                    return;
                }
                switch (bxTargetS7 & ~1u)
                {
                    case 0x0207E4E4: goto L_1;
                    case 0x0207E4EC: goto L_2;
                    case 0x0207E4F4: goto L_3;
                    case 0x0207E4FC: goto L_4;
                    case 0x0207E504: goto L_5;
                    case 0x0207E518: goto L_6;
                }
                if ((bxTargetS7 & ~1u) >= 0x0207E4CA && (bxTargetS7 & ~1u) < 0x0207E534)
                {
                    throw Recomp.JumpError("FUN_0207E4C8", 0x0207E4FA, bxTargetS7);
                }
                var tjReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, bxTargetS7);
                Recomp.TailJump(ctx, tjReturnAddr, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        L_4:;
            // 0x0207E4FC: ldr r0, =0x0219FF6C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4E0, 2, true) + CPUTiming.FetchCycles(0x0207E500, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E528);
            // A second table of 4-byte entries that is read the same way as the one at L_1.
            ctx.R0 = 0x0219FF6C;
            {
                uint valS8 = ctx.R1 << 2;
                ctx.N = (int)valS8 < 0;
                ctx.Z = valS8 == 0;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = valS8;
            }
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            // bx r14
            {
                uint bxTargetS9 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bxTargetS9, (bxTargetS9 & 1u) != 0u);
                if ((bxTargetS9 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bxTargetS9 & 1u) << 5), 0xFF);
                    return;
                }
                switch (bxTargetS9 & ~1u)
                {
                    case 0x0207E4E4: goto L_1;
                    case 0x0207E4EC: goto L_2;
                    case 0x0207E4F4: goto L_3;
                    case 0x0207E4FC: goto L_4;
                    case 0x0207E504: goto L_5;
                    case 0x0207E518: goto L_6;
                }
                if ((bxTargetS9 & ~1u) >= 0x0207E4CA && (bxTargetS9 & ~1u) < 0x0207E534)
                {
                    throw Recomp.JumpError("FUN_0207E4C8", 0x0207E502, bxTargetS9);
                }
                var tjReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, bxTargetS9);
                Recomp.TailJump(ctx, tjReturnAddr, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        L_5:;
            // 0x0207E504: ldr r2, =0x256
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E500, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E52C);
            // The fallback table has rows of 0x256 (598) bytes per category and 20-byte records
            // per index, read at offset 0xC8. For R0 = 10 and R1 = 3 the address is 0x021A1B8C +
            // 5980 + 60 + 200 = 0x021A33EC.
            ctx.R2 = 0x256;
            // The products use unchecked uint arithmetic. Very large R0 or R1 values wrap around
            // instead of throwing.
            ctx.R2 = ctx.R0 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E530);
            ctx.R0 = 0x021A1B8C;
            ctx.R2 += ctx.R0;
            ctx.R0 = 20;
            {
                uint valS10 = ctx.R1 * ctx.R0;
                ctx.R0 = valS10;
            }
            ctx.R0 = ctx.R2 + ctx.R0;
            {
                // adds r0, #0xC8 sets all four flags. R0 then holds the final address, and the
                // halfword there becomes the result.
                uint lhsALU = ctx.R0;
                uint rhsALU = 0xC8;
                uint result = lhsALU + rhsALU;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhsALU;
                ctx.V = (int)((lhsALU ^ result) & (rhsALU ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R0 = Loads.Halfword(ctx.R0);
            // bx r14
            {
                uint bxTargetS11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bxTargetS11, (bxTargetS11 & 1u) != 0u);
                if ((bxTargetS11 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bxTargetS11 & 1u) << 5), 0xFF);
                    return;
                }
                switch (bxTargetS11 & ~1u)
                {
                    case 0x0207E4E4: goto L_1;
                    case 0x0207E4EC: goto L_2;
                    case 0x0207E4F4: goto L_3;
                    case 0x0207E4FC: goto L_4;
                    case 0x0207E504: goto L_5;
                    case 0x0207E518: goto L_6;
                }
                if ((bxTargetS11 & ~1u) >= 0x0207E4CA && (bxTargetS11 & ~1u) < 0x0207E534)
                {
                    throw Recomp.JumpError("FUN_0207E4C8", 0x0207E516, bxTargetS11);
                }
                var tjReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, bxTargetS11);
                Recomp.TailJump(ctx, tjReturnAddr, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        L_6:;
            // The loop lets a bx r14 that targets this block's own address run the block again
            // through continue, without needing a label. Every other outcome leaves through
            // return, a goto or a throw.
            while (true)
            {
                // 0x0207E518: movs r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E500, 2, true);
                {
                    // movs r0, #0 returns 0 for a negative index and sets N = 0 and Z = 1. C and V
                    // are left as the earlier compare set them.
                    uint valS12 = 0;
                    ctx.N = (int)valS12 < 0;
                    ctx.Z = valS12 == 0;
                    ctx.R0 = valS12;
                }
                // bx r14
                {
                    uint bxTargetS13 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(bxTargetS13, (bxTargetS13 & 1u) != 0u);
                    if ((bxTargetS13 & ~1u) == returnAddress)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bxTargetS13 & 1u) << 5), 0xFF);
                        return;
                    }
                    switch (bxTargetS13 & ~1u)
                    {
                        case 0x0207E4E4: goto L_1;
                        case 0x0207E4EC: goto L_2;
                        case 0x0207E4F4: goto L_3;
                        case 0x0207E4FC: goto L_4;
                        case 0x0207E504: goto L_5;
                        case 0x0207E518: continue;
                    }
                    if ((bxTargetS13 & ~1u) >= 0x0207E4CA && (bxTargetS13 & ~1u) < 0x0207E534)
                    {
                        throw Recomp.JumpError("FUN_0207E4C8", 0x0207E51A, bxTargetS13);
                    }
                    var tjReturnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, bxTargetS13);
                    Recomp.TailJump(ctx, tjReturnAddr, returnAddress);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
