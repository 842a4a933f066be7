/*
 * Three routines work on emulated ARM registers in a RecompContext and on emulated memory. Each
 * charges Scheduler.Cycles per block and calls Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. FUN_0203E138 increments one signed byte in a table at 0x0219F842 and caps
 * it at 99, then returns in R0 a bit mask of which of the first ten bytes are nonzero.
 * FUN_0203E174 returns the sum of the first sixteen signed bytes of that same table. FUN_0203E18C
 * returns 1 in R0 when the value in R0 is found in either of two halfword tables, and 0 otherwise.
 * Each routine can start mid-body at a pending resume address, and each ends by branching to a
 * computed return target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// When R0 is above zero (signed), the byte at 0x0219F842 + (R0 - 0xDC) is incremented and
        /// capped at 99; for example, R0 = 0xDE updates byte 2. Whatever R0 was, the result in R0
        /// has bit i set for each i in 0..9 whose signed byte is nonzero. R4 and the return address
        /// are saved on the emulated stack and restored before the routine returns.
        /// </summary>
        public static void FUN_0203E138(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203E138u);
            const uint SelfBase = 0x0203E138u;
            // This is the caller's return address with the Thumb bit cleared. If the routine
            // reaches this address at the end, it is a normal return, so the loop exits instead of
            // jumping elsewhere.
            var tailReturn = ctx.R14 & ~1u;
            // A pending resume address restarts execution at the matching label with the registers
            // already in ctx, skipping the prologue. If none of the three addresses is taken,
            // execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203E152u)) goto resume_0;
                if (Recomp.TakePendingResume(0x0203E15Au)) goto resume_1;
                if (Recomp.TakePendingResume(0x0203E166u)) goto resume_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E120u, 3, true);
            Recomp.NoteBlock(ctx, 0x0203E138u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E138u);
            {
                // Pushes R4 at the lower address and R14 above it, then moves R13 down by 8, so
                // the epilogue can read them back at the same offsets.
                uint t = (ctx.R13);
                uint t2 = t - 8;
                Memory.Write32(t2, ctx.R4);
                Memory.Write32(t2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 2, true);
                ctx.R13 = t - 8u;
            }
            {
                // Compares R0 with 0 as a signed value. The branch below is taken when R0 <= 0,
                // which skips the table update.
                uint Rn = ctx.R0;
                uint op2 = 0 << 2;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E152u, true);
                goto resume_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E120u, 1, true) + CPUTiming.FetchCycles(0x0203E140u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E170u);
            ctx.R2 = 0x0219F842u;
            // Rebases R0 so that 0xDC maps to index 0 of the byte table. The byte is read
            // sign-extended, incremented, stored as a byte and read again, so the cap test sees
            // the stored value.
            ctx.R0 = ctx.R0 - 0xDCu;
            ctx.R1 = Memory.Read8(ctx.R2 + ctx.R0); ctx.R1 = unchecked((uint)(sbyte)ctx.R1);
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write8(ctx.R2 + ctx.R0, (byte)ctx.R1);
            ctx.R1 = Memory.Read8(ctx.R2 + ctx.R0); ctx.R1 = unchecked((uint)(sbyte)ctx.R1);
            {
                // Compares the new byte with 99 as a signed value. Values up to 99 are left alone,
                // and anything larger is overwritten with 99 below; for example, 100 becomes 99.
                uint Rn = ctx.R1;
                uint op2 = 99u;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E152u, true);
                goto resume_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E140u, 2, true);
            ctx.R1 = 0x00000063u;
            Memory.Write8(ctx.R2 + ctx.R0, (byte)ctx.R1);
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E140u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E170u);
            // Sets up the mask loop: R3 is the table base, R0 the mask being built, R4 the index
            // starting at 0, and R1 the constant 1 that gets shifted.
            ctx.R3 = 0x0219F842u;
            ctx.R0 = 0x00000000u;
            ctx.R4 = 0x00000000u;
            ctx.R1 = 0x00000001u;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E140u, 3, true);
            Recomp.NoteBlock(ctx, 0x0203E15Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E15Au);
            // Loads table[R4] sign-extended and ANDs it with itself, so only a zero byte sets Z
            // and skips the OR.
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R4); ctx.R2 = unchecked((uint)(sbyte)ctx.R2);
            {
                uint Rn = ctx.R2;
                uint op2 = Rn;
                uint r = Rn & op2;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E166u, true);
                goto resume_2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203E160u, 3, true);
            {
                // Copies 1 into R2 and shifts it left by the index; for example, index 3 ORs 0x8
                // into R0. The carry is computed here but adding 0 cannot wrap, so it is false.
                // Only the low 8 bits of R4 are used as the shift amount.
                uint Rn = ctx.R1;
                uint op2 = 0u;
                uint sum = Rn + op2;
                ctx.C = sum < Rn;
                ctx.R2 = sum;
                ctx.R2 = LSL(ctx.R2, ctx.R4 & 0xFFu);
                ctx.R0 = ctx.R0 | ctx.R2;
            }
            resume_2:
            do
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E160u, 3, true);
            // Advances the index and loops back while R4 < 10 (signed). From a normal start,
            // entries 0 through 9 are tested and the mask fits in bits 0 to 9.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint Rn = ctx.R4;
                uint op2 = 0xAu;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = Rn >= op2;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E15Au, true);
                goto resume_1;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203E160u, 1, true);
            {
                // Pops R4 and the saved return address, releasing the 8 bytes pushed at entry.
                uint t = (ctx.R13);
                ctx.R4 = Memory.Read32(t);
                uint t3 = Memory.Read32(t + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, false);
                ctx.R13 = t + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t3, (t3 & 1u) != 0);
                // A return to the caller's address ends the routine. A return to one of this
                // routine's labels resumes there, and 0x0203E166 continues the do-loop at
                // resume_2.
                if ((t3 & ~1u) == tailReturn) break;
                switch (t3 & ~1u)
                {
                    case 0x0203E152u: goto resume_0;
                    case 0x0203E15Au: goto resume_1;
                    case 0x0203E166u: continue;
                }
                // The unsigned subtraction folds a range test into one compare. Targets from
                // SelfBase + 2 up to SelfBase + 0x3B that are not a known label throw JumpError.
                // Lower addresses wrap to large values and fall through to the indirect jump.
                if ((t3 & ~1u) - (SelfBase + 0x0002u) < 0x0000003Au) throw Recomp.JumpError("FUN_0203E138", 0x0203E16Cu, t3);
                {
                    uint lr = ctx.R14;
                    // Any other target runs as an indirect jump. TailJump is then called with the
                    // R14 held before that jump and tailReturn, and the loop exits.
                    Recomp.IndirectJump(ctx, t3);
                    Recomp.TailJump(ctx, lr, tailReturn);
                }
                break;
            }
            }
            while (true);
            // Sets the CPSR T bit (bit 5) from bit 0 of R14, so ARM or Thumb state follows the
            // return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns in R0 the sum of the sixteen signed bytes from 0x0219F842 through 0x0219F851.
        /// For example, bytes 5 and 0xFF (-1) followed by fourteen zeros give 4. Only R0 to R3
        /// change, so nothing is pushed and the routine returns straight through R14.
        /// </summary>
        public static void FUN_0203E174(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203E174u);
            const uint SelfBase = 0x0203E174u;
            var tailReturn = ctx.R14 & ~1u;
            // A pending resume at the loop head 0x0203E17A skips the setup and keeps the current
            // running sum in R0 and the index in R3.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0203E17Au))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E160u, 3, true);
            Recomp.NoteBlock(ctx, 0x0203E174u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E174u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E188u);
            ctx.R2 = 0x0219F842u;
            ctx.R0 = 0x00000000u;
            ctx.R3 = 0x00000000u;
            }
            while (true)
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E160u, 3, true) + CPUTiming.FetchCycles(0x0203E180u, 2, true);
            Recomp.NoteBlock(ctx, 0x0203E17Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E17Au);
            // Adds table[R3], sign-extended, to R0, then repeats while the incremented R3 is below
            // 16 (signed).
            ctx.R1 = Memory.Read8(ctx.R2 + ctx.R3); ctx.R1 = unchecked((uint)(sbyte)ctx.R1);
            ctx.R3 = ctx.R3 + 1u;
            ctx.R0 = ctx.R0 + ctx.R1;
            {
                uint Rn = ctx.R3;
                uint op2 = 0x10u;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = Rn >= op2;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E17Au, true);
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E180u, 1, true);
            {
                uint t = (ctx.R14);
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0);
                if ((t & ~1u) == tailReturn) break;
                // A target equal to the loop head restarts the loop. Other targets from SelfBase +
                // 2 to SelfBase + 0x17 throw JumpError, and anything else becomes an indirect jump
                // followed by TailJump.
                if ((t & ~1u) == 0x0203E17Au) continue;
                if ((t & ~1u) - (SelfBase + 0x0002u) < 0x00000016u) throw Recomp.JumpError("FUN_0203E174", 0x0203E184u, t);
                {
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t);
                    Recomp.TailJump(ctx, lr, tailReturn);
                }
                break;
            }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Searches for the value in R0 and returns R0 = 1 at the first match, or 0 if none is
        /// found. The first search walks a 10 by 10 grid of halfwords at 0x020FDEA0, row by row,
        /// with a 20-byte row stride. The second walks ten 4-byte records at 0x020FD738 and
        /// compares only the halfword at offset 2 of each. R3 through R7 and R14 are pushed first
        /// and restored at return, so the caller's R3 to R7 are kept.
        /// </summary>
        public static void FUN_0203E18C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203E18Cu);
            const uint SelfBase = 0x0203E18Cu;
            var tailReturn = ctx.R14 & ~1u;
            // Each of the ten resume addresses maps to the label of the block at that address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203E198u)) goto resume_0;
                if (Recomp.TakePendingResume(0x0203E1A2u)) goto resume_1;
                if (Recomp.TakePendingResume(0x0203E1AAu)) goto resume_2;
                if (Recomp.TakePendingResume(0x0203E1AEu)) goto resume_3;
                if (Recomp.TakePendingResume(0x0203E1B0u)) goto resume_4;
                if (Recomp.TakePendingResume(0x0203E1B6u)) goto resume_5;
                if (Recomp.TakePendingResume(0x0203E1C0u)) goto resume_6;
                if (Recomp.TakePendingResume(0x0203E1CCu)) goto resume_7;
                if (Recomp.TakePendingResume(0x0203E1CEu)) goto resume_8;
                if (Recomp.TakePendingResume(0x0203E1D2u)) goto resume_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E180u, 6, true);
            Recomp.NoteBlock(ctx, 0x0203E18Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E18Cu);
            {
                uint t = (ctx.R13);
                uint t2 = t - 24;
                Memory.Write32(t2, ctx.R3);
                Memory.Write32(t2 + 4, ctx.R4);
                Memory.Write32(t2 + 8, ctx.R5);
                Memory.Write32(t2 + 12, ctx.R6);
                Memory.Write32(t2 + 16, ctx.R7);
                Memory.Write32(t2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 6, true);
                ctx.R13 = t - 24u;
            }
            // R2 is the found flag that becomes R0 on return, R3 the row index, R1 the grid base
            // and R6 the 20-byte row stride. Control enters at the outer-loop test.
            ctx.R2 = 0x00000000u;
            ctx.R3 = 0x00000000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E1D8u);
            ctx.R1 = 0x020FDEA0u;
            ctx.R6 = 0x00000014u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1B6u, true);
            goto resume_5;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E180u, 4, true) + CPUTiming.FetchCycles(0x0203E1A0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0203E198u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E198u);
            // The row start is R5 = R1 + R3 * 20; for example, row 2 starts at 0x020FDEA0 + 40. R4
            // then counts columns from 0.
            ctx.R5 = ctx.R3;
            ctx.R5 = ctx.R6 * ctx.R5;
            ctx.R4 = 0x00000000u;
            ctx.R5 = ctx.R1 + ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1B0u, true);
            goto resume_4;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0203E1A2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E1A2u);
            // Loads the halfword at row start + column * 2 and compares it with all 32 bits of R0.
            // If they differ, the search moves to the next column; if they are equal, control
            // falls into resume_2.
            ctx.R7 = ctx.R4 << 1;
            ctx.R7 = Halfword(ctx.R5 + ctx.R7);
            {
                uint Rn = ctx.R0;
                uint op2 = ctx.R7;
                uint r = Rn - op2;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1AEu, true);
                goto resume_3;
            }
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0203E1AAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E1AAu);
            // A match in either table lands here. It sets the flag to 1 and jumps to the shared
            // return path, which ends both searches early.
            ctx.R2 = 0x00000001u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1D2u, true);
            goto resume_9;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 2, true);
            {
                // The inner loop runs while the column R4 is below 10 (signed). After the last
                // column, R3 moves on to the next row.
                uint Rn = ctx.R4;
                uint op2 = 0xAu;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1A2u, true);
                goto resume_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 1, true);
            ctx.R3 = ctx.R3 + 1u;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 2, true);
            {
                uint Rn = ctx.R3;
                uint op2 = 0xAu;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E198u, true);
                goto resume_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1A0u, 3, true);
            // After all ten rows, the second search reuses R4 as the record index and R3 as the
            // record base.
            ctx.R4 = 0x00000000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E1DCu);
            ctx.R3 = 0x020FD738u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1CEu, true);
            goto resume_8;
            resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1C0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0203E1C0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E1C0u);
            // Record i starts at R3 + i * 4, and its halfword at offset 2 is compared; for
            // example, record 3 reads 0x020FD738 + 14.
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = Halfword(ctx.R1 + 2u);
            {
                uint Rn = ctx.R0;
                uint op2 = ctx.R1;
                uint r = Rn - op2;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1CCu, true);
                goto resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1AAu, true);
            goto resume_2;
            resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1C0u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            resume_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E1C0u, 2, true);
            {
                // Leaving this loop after record 9 reaches resume_9 with R2 still 0, so a miss
                // returns 0.
                uint Rn = ctx.R4;
                uint op2 = 0xAu;
                uint r = Rn - op2;
                ctx.N = (int)r < 0;
                ctx.V = (int)((Rn ^ op2) & (Rn ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1C0u, true);
                goto resume_6;
            }
            resume_9:
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203E1C0u, 2, true);
            {
                // Copies the flag into R0 by adding zero, which sets N and Z from it and clears C
                // and V, before the six saved words are popped.
                uint Rn = ctx.R2;
                uint op2 = 0x00000000u;
                uint r = Rn + op2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < Rn;
                ctx.V = (int)((Rn ^ r) & (op2 ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint t = (ctx.R13);
                ctx.R3 = Memory.Read32(t);
                ctx.R4 = Memory.Read32(t + 4);
                ctx.R5 = Memory.Read32(t + 8);
                ctx.R6 = Memory.Read32(t + 12);
                ctx.R7 = Memory.Read32(t + 16);
                uint t3 = Memory.Read32(t + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 6, false);
                ctx.R13 = t + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t3, (t3 & 1u) != 0);
                if ((t3 & ~1u) == tailReturn) break;
                // A return into any of the ten labels resumes there, and 0x0203E1D2 reruns this
                // return path. Other targets from SelfBase + 2 to SelfBase + 0x53 throw JumpError,
                // and the rest go through an indirect jump and TailJump.
                switch (t3 & ~1u)
                {
                    case 0x0203E198u: goto resume_0;
                    case 0x0203E1A2u: goto resume_1;
                    case 0x0203E1AAu: goto resume_2;
                    case 0x0203E1AEu: goto resume_3;
                    case 0x0203E1B0u: goto resume_4;
                    case 0x0203E1B6u: goto resume_5;
                    case 0x0203E1C0u: goto resume_6;
                    case 0x0203E1CCu: goto resume_7;
                    case 0x0203E1CEu: goto resume_8;
                    case 0x0203E1D2u: continue;
                }
                if ((t3 & ~1u) - (SelfBase + 0x0002u) < 0x00000052u) throw Recomp.JumpError("FUN_0203E18C", 0x0203E1D4u, t3);
                {
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t3);
                    Recomp.TailJump(ctx, lr, tailReturn);
                }
                break;
            }
            }
            while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
