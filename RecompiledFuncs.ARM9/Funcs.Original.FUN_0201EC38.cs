/*
 * Runs a guest routine against the CPU register context `ctx`, charging cycle costs as it goes,
 * and returns in R0 one byte-derived value picked from a table. The table is found through the
 * packed word in R1 and indexed by R2. Bits 29, 30 and 31 of R1 choose the mode. The value is
 * either R1's low half itself, a plain byte, or a half-step or quarter-step blend of two
 * neighbouring bytes, clamped against a limit held in bits 16–28 of R1. Every path leaves through
 * PopAndReturn, which restores R3/R4, sets Thumb state from R14 bit 0, and dispatches R14 if it no
 * longer matches the entry return address.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0201EC38(RecompContext ctx)
            {
                // The entry number is the decimal form of 0x0201EC38; each pending-resume number
                // below is likewise the decimal form of the block label it jumps to, for example
                // 33680460 is 0x0201EC4C.
                NoteEntry(33680440u);
                uint returnAddress;
                uint stackPointer;
                uint frame;
                uint lhs;
                uint rhs;
                uint sum;
                uint result;
                uint linkRegister;
                uint resumeLink;
                uint jumpTarget;
                uint jumpOrigin;

                // Bit 0 of the link register only marks Thumb state, so it is cleared before the
                // value is kept for the final comparison in PopAndReturn.
                returnAddress = ctx.R14 & 4294967294u;
                // When a scheduler resume is waiting on one of this routine's block addresses,
                // execution continues at that block instead of the entry, skipping the prologue.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33680460u))
                    {
                        goto Block_0201EC4C;
                    }
                    if (TakePendingResume(33680480u))
                    {
                        goto Block_0201EC60;
                    }
                    if (TakePendingResume(33680512u))
                    {
                        goto Block_0201EC80;
                    }
                    if (TakePendingResume(33680530u))
                    {
                        goto Block_0201EC92;
                    }
                    if (TakePendingResume(33680538u))
                    {
                        goto Block_0201EC9A;
                    }
                    if (TakePendingResume(33680558u))
                    {
                        goto Block_0201ECAE;
                    }
                    if (TakePendingResume(33680576u))
                    {
                        goto Block_0201ECC0;
                    }
                    if (TakePendingResume(33680580u))
                    {
                        goto Block_0201ECC4;
                    }
                    if (TakePendingResume(33680598u))
                    {
                        goto Block_0201ECD6;
                    }
                    if (TakePendingResume(33680616u))
                    {
                        goto Block_0201ECE8;
                    }
                }
                Cycles += FetchCycles(0x0201EC20, 4, true) + FetchCycles(0x0201EC40, 2, true);
                NoteBlock(ctx, 0x0201EC38);
                // Cycles are charged before the work so that events due by now are handled before
                // any register or memory change.
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x0201EC38);
                }
                stackPointer = ctx.R13;
                // Pushes R3 and R4 into an 8-byte frame; PopAndReturn reads them back from the
                // same offsets, so both sites must change together.
                frame = stackPointer - 8;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R4);
                Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8;
                ctx.R3 = 2;
                // R3 becomes 0x20000000, the bit-29 mask, and is later shifted to 0x40000000 for
                // the bit-30 test.
                ctx.R3 = ctx.R3 << 28;
                lhs = ctx.R1;
                rhs = 0;
                // Adding zero makes R4 a copy of R1 and leaves V false.
                sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R4 = sum;
                result = ctx.R4 & ctx.R3;
                ctx.Z = result == 0;
                // Bit 29 set skips all table work: R0 becomes R1 & 0xFFFF, for example 0x2000ABCD
                // gives 0xABCD.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0201EC4C, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(0x0201EC40, 4, true);
                    ctx.R0 = ctx.R1 << 16;
                    result = ctx.R0 >> 16;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = (ctx.R0 & 0x8000) != 0;
                    ctx.R0 = result;
                    jumpOrigin = 0x0201EC4A;
                    goto PopAndReturn;
                }
                Block_0201EC4C: ;
                Cycles += FetchCycles(0x0201EC40, 7, true);
                // Table base is R0 plus R1's low 16 bits, kept in R4 for every later read.
                ctx.R4 = ctx.R1 << 16;
                ctx.R4 = ctx.R4 >> 16;
                lhs = ctx.R0;
                rhs = ctx.R4;
                sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R4 = sum;
                ctx.R0 = 3;
                // R0 becomes 0xC0000000; if neither bit 30 nor bit 31 of R1 is set, R2 is a direct
                // byte index.
                result = ctx.R0 << 30;
                ctx.C = (ctx.R0 & 4) != 0;
                ctx.R0 = result;
                result = ctx.R0 & ctx.R1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x0201EC60, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(0x0201EC40, 3, true);
                    ctx.R0 = Read8(ctx.R4 + ctx.R2);
                    jumpOrigin = 0x0201EC5E;
                    goto PopAndReturn;
                }
                Block_0201EC60: ;
                Cycles += FetchCycles(0x0201EC60, 6, true);
                Cycles += ReadWordCycles(0x0201ECF0);
                // Bits 16–28 of R1 form the limit compared against R2; the mask constant is
                // charged as a literal word read at 0x0201ECF0.
                ctx.R0 = 0x1FFF0000;
                ctx.R3 = ctx.R3 << 1;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 >> 16;
                result = ctx.R1 & ctx.R3;
                ctx.Z = result == 0;
                // With bit 30 clear here, bit 31 must be set, which selects the quarter-step mode
                // at Block_0201EC9A; bit 30 selects half steps.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0201EC9A, true);
                    goto Block_0201EC9A;
                }
                Cycles += FetchCycles(0x0201EC60, 3, true);
                ctx.R1 = 1;
                result = ctx.R1 & ctx.R2;
                ctx.Z = result == 0;
                // An even R2 in half-step mode lands exactly on byte R2>>1 with no blending.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0201EC92, true);
                    goto Block_0201EC92;
                }
                Cycles += FetchCycles(0x0201EC60, 2, true);
                lhs = ctx.R2;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                // Unsigned test: R2 at or below the limit goes to the blend, and only R2 above the
                // limit takes the clamped read.
                if (!ctx.C || ctx.Z)
                {
                    Cycles += JumpCycles(0x0201EC80, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(0x0201EC60, 5, true);
                    // Clamped read: byte at R4 + (limit>>1) + 1. For example, limit 9 reads offset
                    // 5.
                    ctx.R0 = ctx.R0 >> 1;
                    lhs = ctx.R4;
                    rhs = ctx.R0;
                    sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    ctx.R0 = Read8(ctx.R0 + 1);
                    jumpOrigin = 0x0201EC7E;
                    goto PopAndReturn;
                }
                Block_0201EC80: ;
                Cycles += 1 + FetchCycles(0x0201EC80, 9, true);
                // Odd R2 in half-step mode averages bytes R2>>1 and R2>>1+1.
                ctx.R0 = ctx.R2 >> 1;
                ctx.R1 = Read8(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Read8(ctx.R0 + 1);
                lhs = ctx.R1;
                rhs = ctx.R0;
                sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                // Shifting left 15 then right 16 halves the sum and keeps its low 16 bits; the sum
                // of two bytes is at most 510, so nothing is lost. For example, bytes 10 and 20
                // give 15.
                ctx.R0 = ctx.R0 << 15;
                result = ctx.R0 >> 16;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = result;
                jumpOrigin = 0x0201EC90;
                goto PopAndReturn;
                Block_0201EC92: ;
                // Even R2 reaches here from the bit-0 test, so R2>>1 is the exact entry.
                Cycles += 1 + FetchCycles(0x0201EC80, 4, true);
                result = ctx.R2 >> 1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R2 & 1) != 0;
                ctx.R0 = result;
                ctx.R0 = Read8(ctx.R4 + ctx.R0);
                jumpOrigin = 0x0201EC98;
                goto PopAndReturn;
                Block_0201EC9A: ;
                Cycles += FetchCycles(0x0201EC80, 3, true);
                // R1 keeps R2 & 3, the position between two entries, and serves later as the
                // clamped-read offset.
                ctx.R1 = 3;
                result = ctx.R1 & ctx.R2;
                ctx.Z = result == 0;
                ctx.R1 = result;
                if (ctx.Z)
                {
                    // A multiple of four needs no blending and reads byte R2>>2 at Block_0201ECE8.
                    Cycles += JumpCycles(0x0201ECE8, true);
                    goto Block_0201ECE8;
                }
                Cycles += FetchCycles(0x0201ECA0, 2, true);
                lhs = ctx.R2;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                // Same unsigned limit rule as half-step mode: R2 at or below the limit blends, and
                // above it clamps.
                if (!ctx.C || ctx.Z)
                {
                    Cycles += JumpCycles(0x0201ECAE, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(0x0201ECA0, 5, true);
                    // Clamped read: byte at R4 + (limit>>2) + (R2 & 3). For example, limit 8 and
                    // R2 = 13 read offset 3.
                    ctx.R0 = ctx.R0 >> 2;
                    lhs = ctx.R4;
                    rhs = ctx.R0;
                    sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    ctx.R0 = Read8(ctx.R1 + ctx.R0);
                    jumpOrigin = 0x0201ECAC;
                    goto PopAndReturn;
                }
                Block_0201ECAE: ;
                Cycles += FetchCycles(0x0201ECA0, 3, true);
                // R2 & 3 is 1, 2 or 3 here; an even value means 2, the midpoint, handled at
                // Block_0201ECD6.
                ctx.R0 = 1;
                result = ctx.R0 & ctx.R2;
                ctx.Z = result == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0201ECD6, true);
                    goto Block_0201ECD6;
                }
                Cycles += FetchCycles(0x0201ECA0, 3, true);
                // Odd positions split on bit 1: 1 weights the lower entry and 3 weights the upper
                // one.
                ctx.R0 = 2;
                result = ctx.R0 & ctx.R2;
                ctx.Z = result == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0201ECC0, true);
                }
                else
                {
                    Cycles += FetchCycles(0x0201ECA0, 3, true);
                    // For position 3, R2 holds the lower index and R0 the upper one, so the upper
                    // byte gets triple weight at Block_0201ECC4.
                    ctx.R2 = ctx.R2 >> 2;
                    ctx.R0 = ctx.R2 + 1;
                    Cycles += JumpCycles(0x0201ECC4, true);
                    goto Block_0201ECC4;
                }
                Block_0201ECC0: ;
                Cycles += FetchCycles(0x0201ECC0, 2, true);
                // For position 1, R0 holds the lower index and R2 the upper one, so the lower byte
                // gets triple weight.
                ctx.R0 = ctx.R2 >> 2;
                ctx.R2 = ctx.R0 + 1;
                Block_0201ECC4: ;
                Cycles += 1 + FetchCycles(0x0201ECC0, 9, true);
                // Forms 3 × byte[R4+R0] + byte[R4+R2]; the multiply by three is done as x + (x <<
                // 1).
                ctx.R1 = Read8(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R1 << 1;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = Read8(ctx.R4 + ctx.R2);
                lhs = ctx.R1;
                rhs = ctx.R0;
                sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                // Shifting left 14 then right 16 divides by four. For example, bytes 10 and 20 at
                // position 1 give (30 + 20) / 4 = 12, and at position 3 give (10 + 60) / 4 = 17.
                ctx.R0 = ctx.R0 << 14;
                result = ctx.R0 >> 16;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = result;
                jumpOrigin = 0x0201ECD4;
                goto PopAndReturn;
                Block_0201ECD6: ;
                Cycles += 1 + FetchCycles(0x0201ECC0, 5, true) + FetchCycles(0x0201ECE0, 4, true);
                // Position 2 averages bytes R2>>2 and R2>>2+1, for example 10 and 20 give 15.
                ctx.R0 = ctx.R2 >> 2;
                ctx.R1 = Read8(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Read8(ctx.R0 + 1);
                lhs = ctx.R1;
                rhs = ctx.R0;
                sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                ctx.R0 = ctx.R0 << 15;
                result = ctx.R0 >> 16;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = result;
                jumpOrigin = 0x0201ECE6;
                goto PopAndReturn;
                Block_0201ECE8: ;
                Cycles += 1 + FetchCycles(0x0201ECE0, 4, true);
                // A quarter index divisible by four reads byte R2>>2 directly.
                result = ctx.R2 >> 2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R2 & 2) != 0;
                ctx.R0 = result;
                ctx.R0 = Read8(ctx.R4 + ctx.R0);
                jumpOrigin = 0x0201ECEE;
                // Common exit; jumpOrigin records which path arrived, so a failed dispatch can
                // name it.
                PopAndReturn: ;
                stackPointer = ctx.R13;
                frame = stackPointer;
                ctx.R3 = Read32(frame);
                ctx.R4 = Read32(frame + 4);
                Cycles -= SequentialSaving(frame, 2, false);
                ctx.R13 = stackPointer + 8;
                linkRegister = ctx.R14;
                Cycles += JumpCycles(linkRegister, (linkRegister & 1) != 0);
                // Only a link value that differs from the one seen at entry is dispatched instead
                // of returning normally.
                if ((linkRegister & 4294967294u) != returnAddress)
                {
                    jumpTarget = linkRegister & 4294967294u;
                    // A target that is one of this routine's own blocks continues locally without
                    // leaving the method.
                    switch (jumpTarget)
                    {
                        case 0x0201EC4C:
                            goto Block_0201EC4C;
                        case 0x0201EC60:
                            goto Block_0201EC60;
                        case 0x0201EC80:
                            goto Block_0201EC80;
                        case 0x0201EC92:
                            goto Block_0201EC92;
                        case 0x0201EC9A:
                            goto Block_0201EC9A;
                        case 0x0201ECAE:
                            goto Block_0201ECAE;
                        case 0x0201ECC0:
                            goto Block_0201ECC0;
                        case 0x0201ECC4:
                            goto Block_0201ECC4;
                        case 0x0201ECD6:
                            goto Block_0201ECD6;
                        case 0x0201ECE8:
                            goto Block_0201ECE8;
                    }
                    // The range 0x0201EC3A up to, but not including, 0x0201EC3A + 186 counts as
                    // inside this routine, so a target there that is not a known block raises
                    // JumpError.
                    if (jumpTarget - 0x0201EC3Au < 186u)
                    {
                        throw JumpError("FUN_0201EC38", jumpOrigin, linkRegister);
                    }
                    // Any other target runs through IndirectJump, and TailJump then continues with
                    // the saved link and the entry return address.
                    resumeLink = ctx.R14;
                    IndirectJump(ctx, linkRegister);
                    TailJump(ctx, resumeLink, returnAddress);
                }
                // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of R14 so the caller resumes in
                // the instruction set its return address names.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }
        }
    }
}
