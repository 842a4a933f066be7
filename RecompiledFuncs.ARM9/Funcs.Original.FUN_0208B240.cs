/*
 * Runs a recompiled Thumb routine that takes two indices in R0 and R1, picks the 176-byte records
 * at 0x021A5EE8 for each, and scans six 6-byte slots of the R1 record, returning in R0 the index
 * of the first slot that passes its checks, or 0xFFFFFFFE when none does. A switch over guest
 * block addresses drives control. The entry block saves R3, R4, R5 and LR on the guest stack and
 * jumps to the loop test. The loop body either skips a slot or exits, and every exit breaks to one
 * shared epilogue that restores the registers. Cycles are charged to Scheduler throughout, and
 * pending events are serviced at the entry and loop-body blocks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0208B240(RecompContext ctx)
        {
            NoteEntry(0x0208B240);
            // The Thumb bit is cleared so the epilogue can compare the popped return address with
            // the caller's LR; when they match, it is an ordinary return.
            uint lr = ctx.R14 & ~1u;
            uint block = 0x0208B240;
            // A pending resume re-enters at the first listed block that is taken, reading R1 to R5
            // as they stand in ctx; if none is taken, execution starts at the entry block.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0208B25A)) block = 0x0208B25A;
                else if (TakePendingResume(0x0208B28C)) block = 0x0208B28C;
                else if (TakePendingResume(0x0208B290)) block = 0x0208B290;
                else if (TakePendingResume(0x0208B294)) block = 0x0208B294;
                else if (TakePendingResume(0x0208B296)) block = 0x0208B296;
            }

            while (true)
            {
                // This is the guest address that JumpError reports if the popped return address
                // lands inside this function.
                uint site;
                switch (block)
                {
                    case 0x0208B240:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B240, 13, true);
                        NoteBlock(ctx, 0x0208B240);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208B240);
                        uint cpsrTs = ctx.R13;
                        uint sp = cpsrTs - 16;
                        Memory.Write32(sp + 0, ctx.R3);
                        Memory.Write32(sp + 4, ctx.R4);
                        Memory.Write32(sp + 8, ctx.R5);
                        Memory.Write32(sp + 12, ctx.R14);
                        // The four stores form one sequential transfer at sp, so the saving
                        // computed for it is taken off the cycle total.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                        ctx.R13 = cpsrTs - 16;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208B2A0);
                        ctx.R5 = 35282664 /* 0x021A5EE8 */;
                        ctx.R3 = 176 /* 0xB0 */;
                        ctx.R4 = ctx.R1;
                        // Both indices are scaled by the 176-byte stride. For example, R0=2 and
                        // R1=1 give R3=0x021A6048 and R1=0x021A5F98, and R4 becomes the signed
                        // byte at 0x021A6048+110.
                        uint mul0 = ctx.R3 * ctx.R4;
                        ctx.R4 = mul0;
                        uint mul1 = ctx.R0 * ctx.R3;
                        ctx.R3 = mul1;
                        ctx.R3 = ctx.R5 + ctx.R3;
                        ctx.R0 = 110;
                        ctx.R1 = ctx.R5 + ctx.R4;
                        ctx.R4 = (uint)(sbyte)Memory.Read8((ctx.R3 + ctx.R0));
                        // R2 is the slot index that counts up from 0, and R3=6 is the slot stride
                        // used in the loop body.
                        ctx.R2 = 0;
                        ctx.R3 = 6;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B296, true);
                        block = 0x0208B296;
                        continue;
                    }
                    case 0x0208B25A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B240, 3, true) + CPUTiming.FetchCycles(0x0208B260, 4, true);
                        NoteBlock(ctx, 0x0208B25A);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208B25A);
                        // The slot's halfword is at R1 + R2*6 + 112; for R2=3 that is R1+130. A
                        // zero halfword skips the slot.
                        ctx.R5 = ctx.R2;
                        uint mul2 = ctx.R3 * ctx.R5;
                        ctx.R5 = mul2;
                        ctx.R0 = ctx.R1 + ctx.R5;
                        ctx.R0 = ctx.R0 + 112;
                        ctx.R0 = Loads.Halfword(ctx.R0);
                        uint cmpi_rn0 = ctx.R0;
                        ctx.Z = cmpi_rn0 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B294, true);
                            block = 0x0208B294;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B260, 5, true);
                        ctx.R0 = ctx.R1 + ctx.R5;
                        ctx.R0 = ctx.R0 + 114;
                        // This byte at R1 + R2*6 + 114 is compared unsigned, so only the values
                        // 254 and 255 skip the slot.
                        ctx.R0 = Memory.Read8(ctx.R0);
                        uint cmpi_rn1 = ctx.R0;
                        uint cmpi_im0 = 254;
                        ctx.C = cmpi_rn1 >= cmpi_im0;
                        if (ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B294, true);
                            block = 0x0208B294;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B260, 2, true);
                        uint cmpi_rn2 = ctx.R4;
                        uint cmpi_im1 = 2;
                        uint cmpi_sub0 = cmpi_rn2 - cmpi_im1;
                        ctx.N = (int)cmpi_sub0 < 0;
                        ctx.V = (int)((cmpi_rn2 ^ cmpi_im1) & (cmpi_rn2 ^ cmpi_sub0)) < 0;
                        // N != V is a signed less-than, so R4 values of 0 and 1 accept the slot at
                        // once. Because R4 was sign-extended, a byte 0xFF counts as -1 and is
                        // accepted here too.
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B290, true);
                            block = 0x0208B290;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B260, 2, true);
                        // R0 still holds the byte from offset 114; with R4 at 2 or more, any
                        // nonzero value skips the slot.
                        uint cmpi_rn3 = ctx.R0;
                        ctx.Z = cmpi_rn3 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B294, true);
                            block = 0x0208B294;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B260, 2, true);
                        // Any R4 other than 3 accepts the slot here; only R4 == 3 goes on to the
                        // extra check below.
                        uint cmpi_sub1 = ctx.R4 - 3;
                        ctx.Z = cmpi_sub1 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B28C, true);
                            block = 0x0208B28C;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B260, 1, true) + CPUTiming.FetchCycles(0x0208B280, 4, true);
                        // This byte is indexed by the slot number without the 6-byte stride, so
                        // R2=4 reads R1+152; a nonzero value skips the slot.
                        ctx.R0 = ctx.R1 + ctx.R2;
                        ctx.R0 = ctx.R0 + 148;
                        ctx.R0 = Memory.Read8(ctx.R0);
                        ctx.Z = ctx.R0 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B294, true);
                            block = 0x0208B294;
                            continue;
                        }
                        // ADDS R0, R2, #0 returns the slot index in R0 and sets the flags from it.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208B280, 2, true);
                        uint add0rn0 = ctx.R2;
                        uint add0im0 = 0;
                        uint add0res = add0rn0 + add0im0;
                        ctx.N = (int)add0res < 0;
                        ctx.Z = add0res == 0;
                        ctx.C = add0res < add0rn0;
                        ctx.V = (int)((add0rn0 ^ add0res) & (add0im0 ^ add0res)) < 0;
                        ctx.R0 = add0res;
                        site = 0x0208B28A;
                        break;
                    }
                    // Both labels run the same accepting code. Setting site to block+2 makes an
                    // error report name 0x0208B28E or 0x0208B292.
                    case 0x0208B28C:
                    case 0x0208B290:
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208B280, 2, true);
                        uint add0rn1 = ctx.R2;
                        uint add0im1 = 0;
                        uint add0res0 = add0rn1 + add0im1;
                        ctx.N = (int)add0res0 < 0;
                        ctx.Z = add0res0 == 0;
                        ctx.C = add0res0 < add0rn1;
                        ctx.V = (int)((add0rn1 ^ add0res0) & (add0im1 ^ add0res0)) < 0;
                        ctx.R0 = add0res0;
                        site = block + 2;
                        break;
                    }
                    // A rejected slot advances R2 and falls through to the loop test.
                    case 0x0208B294:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B280, 1, true);
                        ctx.R2 += 1;
                        block = 0x0208B296;
                        continue;
                    }
                    case 0x0208B296:
                    // The default label sends any unlisted block value to the loop test.
                    default:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B280, 2, true);
                        uint cmpi_rn4 = ctx.R2;
                        uint cmpi_im2 = 6;
                        uint cmpi_sub2 = cmpi_rn4 - cmpi_im2;
                        ctx.N = (int)cmpi_sub2 < 0;
                        ctx.C = cmpi_rn4 >= cmpi_im2;
                        ctx.V = (int)((cmpi_rn4 ^ cmpi_im2) & (cmpi_rn4 ^ cmpi_sub2)) < 0;
                        // The loop continues while R2 < 6 (signed); from the entry block this
                        // allows at most six passes, over slots 0 to 5.
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B25A, true);
                            block = 0x0208B25A;
                            continue;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208B280, 3, true);
                        // MVN of 1 gives 0xFFFFFFFE, which is -2, returned when no slot qualified.
                        ctx.R0 = 1;
                        uint neg0 = ~ctx.R0;
                        ctx.N = (int)neg0 < 0;
                        ctx.Z = neg0 == 0;
                        ctx.R0 = neg0;
                        site = 0x0208B29E;
                        break;
                    }
                }

                // This pops the saved frame: R3 to R5 are restored, the saved LR becomes Return,
                // and adding 16 balances the entry push.
                uint cpsrTs0 = ctx.R13;
                uint sp0 = cpsrTs0;
                ctx.R3 = Memory.Read32(sp0 + 0);
                ctx.R4 = Memory.Read32(sp0 + 4);
                ctx.R5 = Memory.Read32(sp0 + 8);
                uint Return = Memory.Read32(sp0 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 4, false);
                ctx.R13 = cpsrTs0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(Return, (Return & 1) != 0);
                uint target = Return & ~1u;
                if (target != lr)
                {
                    // A return address equal to one of the internal blocks resumes the loop there
                    // instead of leaving the function.
                    if (target == 0x0208B25A || target == 0x0208B28C || target == 0x0208B290
                        || target == 0x0208B294 || target == 0x0208B296)
                    {
                        block = target;
                        continue;
                    }
                    // Unsigned subtraction limits this to 0x0208B242 through 0x0208B2A3, because
                    // lower addresses wrap to large values. For example, 0x0208B250 gives 14,
                    // which is under 98, so it throws.
                    if (target - 0x0208B242 < 98)
                    {
                        throw JumpError("FUN_0208B240", site, Return);
                    }
                    // R14 is read before IndirectJump, and TailJump receives that value together
                    // with the entry lr.
                    uint Return2 = ctx.R14;
                    IndirectJump(ctx, Return);
                    TailJump(ctx, Return2, lr);
                }
                // Bit 5 of CPSR (Thumb state) is set from bit 0 of R14 before returning to the
                // caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
