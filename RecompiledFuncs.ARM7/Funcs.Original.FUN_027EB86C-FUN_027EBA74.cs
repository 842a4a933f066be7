/*
 * Runs a group of ARM7 Thumb routines as C# methods. They take arguments in ctx.R0 to R2, return
 * results in ctx.R0, and reach emulated memory only through Loads and Memory. Two routines read or
 * write one byte by reading or rewriting the halfword that holds it. Three others set up, seed and
 * step a 16-bit multiply-add recurrence kept in halfwords at offsets 1524, 1526 and 1528 from a
 * base pointer, which each loads through a literal. One folds a byte into a 16-bit value using
 * nibble lookups in a halfword table. FUN_027EBA74 ties several together: unless the halfword at
 * its argument is zero, it runs a bounded polling loop, calls FUN_027F0BF4 and bumps a counter. On
 * a normal entry every method charges the shared Cycles total and services events once Cycles
 * reaches NextEvent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

#pragma warning disable CA1707

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes the low byte of R1 to the byte address in R0 by reading the containing halfword,
        /// replacing one byte and writing the halfword back. An odd address selects the high byte
        /// of the halfword at R0-1, and an even address selects the low byte of the halfword at R0.
        /// </summary>
        public static void FUN_027EB86C(RecompContext ctx)
        {
            Recomp.NoteEntry(41859180);

            // The entry return address with its Thumb bit cleared; the epilogue compares R14
            // against it to tell a normal return from a redirected one.
            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 44;
            Recomp.NoteBlock(ctx, 41859180);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859180);

            // Z ends up set only for an even address. N is always false here, because the tested
            // value is 0 or 1.
            uint test_017 = ctx.R0 & 1;
            ctx.N = (int)test_017 < 0; ctx.Z = test_017 == 0;
            if (!ctx.Z)
            {
                Cycles += 2;
                // Odd path example: R0=0x1001, R1=0xAB and halfword 0x1234 at 0x1000 give R2=0x34,
                // then R1=0xAB34, which is written back to 0x1000.
                ctx.R2 = Loads.Halfword(ctx.R0 - 1);
            }
            if (!ctx.Z)
            {
                ctx.R2 &= 255;
            }
            if (!ctx.Z)
            {
                // Bits of R1 above bit 7 are shifted past bit 15, so the ushort cast below drops
                // them.
                ctx.R1 = ctx.R2 | ctx.R1 << 8;
            }
            if (!ctx.Z)
            {
                Cycles += 14;
                Memory.Write16(ctx.R0 - 1, (ushort)ctx.R1);
            }
            // None of the predicated steps change flags, so every block tests the Z computed from
            // the address bit.
            if (ctx.Z)
            {
                Cycles += 2;
                ctx.R2 = Loads.Halfword(ctx.R0);
            }
            if (ctx.Z)
            {
                ctx.R1 &= 255;
            }
            if (ctx.Z)
            {
                ctx.R2 &= 65280;
            }
            if (ctx.Z)
            {
                // Even path example: R0=0x1000, R1=0xAB and halfword 0x1234 give R2=0x1200 and
                // R1=0x12AB.
                ctx.R1 = ctx.R2 | ctx.R1;
            }
            if (ctx.Z)
            {
                Cycles += 14;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
            }

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            // The routine never writes R14, so this branch runs only if R14 differs from its entry
            // value.
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                // Unsigned subtraction makes a single compare test that the target lies inside
                // this routine past its entry. The entry address 41859180 wraps to 0xFFFFFFFE, is
                // not below 42, and so goes to IndirectJump instead of throwing.
                if ((jumpTarget & ~1u) - 41859182 < /* 41859224u */ 42)
                {
                    throw Recomp.JumpError("FUN_027EB86C", 41859220, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Reads the byte at the address in R0 and returns it zero-extended in R0. Example: with
        /// halfword 0x1234 at 0x1000, R0=0x1001 returns 0x12 and R0=0x1000 returns 0x34.
        /// </summary>
        public static void FUN_027EB898(RecompContext ctx)
        {
            Recomp.NoteEntry(41859224);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 28;
            Recomp.NoteBlock(ctx, 41859224);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859224);

            uint test_017 = ctx.R0 & 1;
            ctx.N = (int)test_017 < 0; ctx.Z = test_017 == 0;
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Loads.Halfword(ctx.R0 - 1);
            }
            if (!ctx.Z)
            {
                // Moves the high byte of the halfword into bits 0 to 7.
                ctx.R0 = (uint)((int)ctx.R0 >> 8);
            }
            if (ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Loads.Halfword(ctx.R0);
            }
            // Applies to both paths, so only one byte ever reaches the result, whatever the shift
            // left above bit 7.
            ctx.R0 &= 255;

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                if ((jumpTarget & ~1u) - 41859226 < /* 41859252u */ 26)
                {
                    throw Recomp.JumpError("FUN_027EB898", 41859248, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Sets the recurrence parameters: the multiplier is (R0 AND a literal mask)+5, stored at
        /// base+1524, and the increment is R1 with bit 0 forced on, stored at base+1526.
        /// </summary>
        public static void FUN_027EB8B4(RecompContext ctx)
        {
            Recomp.NoteEntry(41859252);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 82;
            Recomp.NoteBlock(ctx, 41859252);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859252);

            // R3 is the address of the base pointer, and R2 is the mask applied to R0.
            ctx.R3 = Loads.Word(41859300);
            ctx.R2 = Loads.Word(41859304);
            ctx.R12 = Loads.Word(ctx.R3);
            ctx.R2 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R12 + 500;
            ctx.R3 = ctx.R2 + 5;
            ctx.R2 = ctx.R12 + 1280;
            // 1280+244 gives base+1524.
            Memory.Write16(ctx.R2 + 244, (ushort)ctx.R3);
            ctx.R2 = ctx.R0 + 1024;
            // Setting bit 0 guarantees the stored increment is odd.
            ctx.R0 = ctx.R1 | 1;
            // 500+1024+2 gives base+1526, directly after the multiplier.
            Memory.Write16(ctx.R2 + 2, (ushort)ctx.R0);

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                if ((jumpTarget & ~1u) - 41859254 < /* 41859300u */ 46)
                {
                    throw Recomp.JumpError("FUN_027EB8B4", 41859296, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Stores R0 as the recurrence state at base+1528 (1280+248), where the base is the pointer
        /// loaded through a literal.
        /// </summary>
        public static void FUN_027EB8EC(RecompContext ctx)
        {
            Recomp.NoteEntry(41859308);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 38;
            Recomp.NoteBlock(ctx, 41859308);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859308);

            ctx.R1 = Loads.Word(41859328);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R1 + 1280;
            Memory.Write16(ctx.R1 + 248, (ushort)ctx.R0);

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                if ((jumpTarget & ~1u) - 41859310 < /* 41859328u */ 18)
                {
                    throw Recomp.JumpError("FUN_027EB8EC", 41859324, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Advances the 16-bit state: reads the increment (base+1526), state (base+1528) and
        /// multiplier (base+1524), stores multiplier*state+increment back at base+1528, and returns
        /// the stored value in R0.
        /// </summary>
        public static void FUN_027EB904(RecompContext ctx)
        {
            Recomp.NoteEntry(41859332);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 74;
            Recomp.NoteBlock(ctx, 41859332);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859332);

            ctx.R0 = Loads.Word(41859380);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 + 500;
            // R3 = base+1524, so R3+2 and R3+4 address the increment and the state.
            ctx.R3 = ctx.R0 + 1024;
            ctx.R0 = ctx.R1 + 1280;
            ctx.R2 = Loads.Halfword(ctx.R3 + 2);
            ctx.R1 = Loads.Halfword(ctx.R3 + 4);
            ctx.R0 = Loads.Halfword(ctx.R0 + 244);
            // The multiply cost depends on the operand value, so it is charged here rather than in
            // the fixed entry cost.
            Cycles += 2 + CPUTiming.Multiply(ctx.R0);
            // Example: multiplier 5, state 0xFFFF, increment 1 gives 327676 = 0x4FFFC, stored as
            // 0xFFFC.
            uint mulResult_002 = ctx.R1 * ctx.R0 + ctx.R2;
            ctx.R0 = mulResult_002;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R0);
            // Reloading the halfword returns the result reduced modulo 65536, not the full 32-bit
            // product.
            ctx.R0 = Loads.Halfword(ctx.R3 + 4);

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                if ((jumpTarget & ~1u) - 41859334 < /* 41859380u */ 46)
                {
                    throw Recomp.JumpError("FUN_027EB904", 41859376, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Folds the low byte of R0 into the 16-bit value in R1, one nibble at a time, low nibble
        /// first. Each round XORs two lookups from the halfword table at the first literal with the
        /// value shifted right four bits and masked by the second literal. The result comes back in
        /// R0.
        /// </summary>
        public static void FUN_027EB938(RecompContext ctx)
        {
            Recomp.NoteEntry(41859384);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 148;
            Recomp.NoteBlock(ctx, 41859384);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859384);

            // R4 and R14 are pushed because both serve as scratch below; the pop restores them
            // before the return check.
            uint brSp_278 = ctx.R13;
            uint brAddr_24 = brSp_278 - 8U;
            Memory.Write32(brAddr_24, ctx.R4);
            Memory.Write32(brAddr_24 + 4U, ctx.R14);
            // Refunds cycles for the second word stored sequentially after the first.
            Cycles -= CPUTiming.SequentialSaving(brAddr_24, 2);
            ctx.R13 = brSp_278 - 8U;
            ctx.R2 = Loads.Word(41859504);
            // Shifting left 28 and then right 27 gives (x AND 15)*2, a byte offset into the
            // halfword table. Example: x=0x3B gives 11*2=22.
            ctx.R4 = ctx.R1 << 28;
            ctx.R3 = Loads.Word(41859508);
            ctx.R4 = ctx.R4 >> 27;
            ctx.R12 = ctx.R0 << 28;
            ctx.R14 = ctx.R12 >> 27;
            // The old value shifted right four bits, then masked by the second literal.
            ctx.R1 = ctx.R3 & (uint)((int)ctx.R1 >> 4);
            ctx.R4 = Loads.Halfword(ctx.R2 + ctx.R4);
            ctx.R1 = ctx.R1 << 16;
            // Brings the high nibble of R0's low byte down so it can feed the second round.
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            ctx.R0 = ctx.R0 << 28;
            ctx.R12 = ctx.R0 >> 27;
            ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R14);
            ctx.R1 = ctx.R4 ^ (ctx.R1 >> 16);
            ctx.R0 = ctx.R1 ^ ctx.R0;
            // Cuts the first round's result to 16 bits; it becomes the running value for the
            // second round.
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            // Second round: the same steps, now using the new value's low nibble and R0's second
            // nibble (offset in R12).
            ctx.R0 = ctx.R1 << 28;
            ctx.R0 = ctx.R0 >> 27;
            ctx.R1 = ctx.R3 & (uint)((int)ctx.R1 >> 4);
            ctx.R3 = Loads.Halfword(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R1 << 16;
            ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R12);
            ctx.R0 = ctx.R3 ^ (ctx.R0 >> 16);
            ctx.R0 = ctx.R0 ^ ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint brSp_279 = ctx.R13;
            uint brAddr_25 = brSp_279;
            // Restores the caller's R4 and return address pushed at entry.
            ctx.R4 = Memory.Read32(brAddr_25);
            ctx.R14 = Memory.Read32(brAddr_25 + 4U);
            Cycles -= CPUTiming.SequentialSaving(brAddr_25, 2);
            ctx.R13 = brSp_279 + 8U;

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                if ((jumpTarget & ~1u) - 41859386 < /* 41859504u */ 118)
                {
                    throw Recomp.JumpError("FUN_027EB938", 41859500, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Checks for two halfword markers just before the buffer whose pointer is at R0+8. If both
        /// markers match the two literals, it returns 0. Otherwise it writes both markers before
        /// the buffer and at buffer+12 and +14, sets buffer+10 to 1, increments the halfword at a
        /// separate base+1018, and returns 1.
        /// </summary>
        public static void FUN_027EB9B8(RecompContext ctx)
        {
            Recomp.NoteEntry(41859512);

            uint thumbReturn = ctx.R14 & ~1u;

            // Re-entry while unwinding resumes straight at the pop and skips the body, the push
            // and the event check.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41859620u)) goto resume0;
            Cycles += 64;
            Recomp.NoteBlock(ctx, 41859512);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859512);

            uint brSp_280 = ctx.R13;
            uint brAddr_26 = brSp_280 - 8U;
            Memory.Write32(brAddr_26, ctx.R4);
            Memory.Write32(brAddr_26 + 4U, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(brAddr_26, 2);
            ctx.R13 = brSp_280 - 8U;
            ctx.R4 = Loads.Word(ctx.R0 + 8);
            ctx.R1 = Loads.Word(41859628);
            ctx.R2 = Loads.Halfword(ctx.R4 - 4);
            // R14 is free as scratch because the return address is already on the stack.
            ctx.R14 = ctx.R4 - 4;
            {
                uint cmpA_ = ctx.R2;
                uint cmpB_ = ctx.R1;
                uint cmpR_ = cmpA_ - cmpB_;
                ctx.N = (int)cmpR_ < 0; ctx.Z = cmpR_ == 0; ctx.C = cmpA_ >= cmpB_; ctx.V = (int)((cmpA_ ^ cmpB_) & (cmpA_ ^ cmpR_)) < 0;
            }
            // The second marker is compared only if the first matched, so Z is set only when both
            // match.
            if (ctx.Z)
            {
                Cycles += 2;
                ctx.R2 = Loads.Halfword(ctx.R14 + 2);
            }
            if (ctx.Z)
            {
                Cycles += 2;
                ctx.R1 = Loads.Word(41859632);
            }
            if (ctx.Z)
            {
                {
                    uint cmpA_ = ctx.R2;
                    uint cmpB_ = ctx.R1;
                    uint cmpR_ = cmpA_ - cmpB_;
                    ctx.N = (int)cmpR_ < 0; ctx.Z = cmpR_ == 0; ctx.C = cmpA_ >= cmpB_; ctx.V = (int)((cmpA_ ^ cmpB_) & (cmpA_ ^ cmpR_)) < 0;
                }
            }
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }
            // Charges the cost of the NE-predicated instructions that were skipped.
            if (ctx.Z) // EQ
            {
                Cycles += 22;
            }
            else // NE
            {
                Cycles += 160;
                ctx.R3 = Loads.Word(41859628);
                ctx.R12 = 1;
                Memory.Write16(ctx.R4 + 10, (ushort)ctx.R12);
                ctx.R2 = Loads.Word(41859632);
                Memory.Write16(ctx.R14, (ushort)ctx.R3);
                Memory.Write16(ctx.R14 + 2, (ushort)ctx.R2);
                // R0 still holds the argument here, so this reloads the same buffer pointer that
                // R4 holds.
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = Loads.Word(41859636);
                Memory.Write16(ctx.R1 + 12, (ushort)ctx.R3);
                Memory.Write16(ctx.R1 + 14, (ushort)ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = /* 0x00000001 */ ctx.R12;
                // 768+250 gives the counter at base+1018.
                ctx.R1 = ctx.R1 + 768;
                ctx.R2 = Loads.Halfword(ctx.R1 + 250);
                ctx.R2 = ctx.R2 + 1;
                Memory.Write16(ctx.R1 + 250, (ushort)ctx.R2);
            }

            resume0:

            Cycles += 10 /* Pop instruction */;
            uint brSp_281 = ctx.R13;
            uint brAddr_27 = brSp_281;
            ctx.R4 = Memory.Read32(brAddr_27);
            ctx.R14 = Memory.Read32(brAddr_27 + 4U);
            Cycles -= CPUTiming.SequentialSaving(brAddr_27, 2);
            ctx.R13 = brSp_281 + 8U;

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                // This must run before the range check below: 41859620-41859514=106 is under 114,
                // so a return to the pop would otherwise throw. Matching it runs the pop again on
                // the next stacked frame.
                if ((jumpTarget & ~1u) == 41859620u)
                {
                    goto resume0;
                }

                if ((jumpTarget & ~1u) - 41859514 < /* 41859628u */ 114)
                {
                    throw Recomp.JumpError("FUN_027EB9B8", 41859624, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Zeroes the halfword at the literal pointer P, then polls the halfword at P+528 up to 16
        /// times through FUN_027EBA64.
        /// </summary>
        public static void FUN_027EBA38(RecompContext ctx)
        {
            Recomp.NoteEntry(41859640);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 40;
            Recomp.NoteBlock(ctx, 41859640);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859640);

            ctx.R0 = Loads.Word(41859696);
            ctx.R1 = /* 0x00000000 */ 0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R2 = /* 0x00000010 */ 16;
            ctx.R1 = ctx.R0 + 528;
            Cycles += 22;

            // The return address is saved because the loop's own returns compare against R14;
            // TailJump then completes this routine's return.
            uint savedReturn = ctx.R14;
            Funcs.FUN_027EBA64(ctx);
            Recomp.TailJump(ctx, savedReturn, thumbReturn);
        }

        /// <summary>
        /// Loop body: reads the halfword at R1 and returns if it is 0 or 9. Otherwise it decrements
        /// the count in R2 and re-enters FUN_027EBA64. R1 never advances, so every pass re-reads
        /// the same address, and R0 returns the last value read.
        /// </summary>
        public static void static_2_027EBA50(RecompContext ctx)
        {
            Recomp.NoteEntry(41859664);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 18;
            Recomp.NoteBlock(ctx, 41859664);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859664);

            ctx.R0 = Loads.Halfword(ctx.R1);
            {
                uint cmpA_ = ctx.R0;
                uint cmpB_ = /* 0x00000000 */ 0U;
                uint cmpR_ = cmpA_ - cmpB_;
                ctx.N = (int)cmpR_ < 0; ctx.Z = cmpR_ == 0; ctx.C = cmpA_ >= cmpB_; ctx.V = (int)((cmpA_ ^ cmpB_) & (cmpA_ ^ cmpR_)) < 0;
            }
            // The compare with 9 runs only for a nonzero value, so EQ means the value is 0 or 9.
            if (!ctx.Z)
            {
                {
                    uint cmpA_ = ctx.R0;
                    uint cmpB_ = /* 0x00000009 */ 9;
                    uint cmpR_ = cmpA_ - cmpB_;
                    ctx.N = (int)cmpR_ < 0; ctx.Z = cmpR_ == 0; ctx.C = cmpA_ >= cmpB_; ctx.V = (int)((cmpA_ ^ cmpB_) & (cmpA_ ^ cmpR_)) < 0;
                }
            }
            if (ctx.Z) // EQ
            {
                uint jumpTarget = ctx.R14;
                Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != thumbReturn)
                {
                    if ((jumpTarget & ~1u) - 41859666 < /* 41859684u */ 18)
                    {
                        throw Recomp.JumpError("static_2_027EBA50", 41859676, jumpTarget);
                    }

                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, returnAddr, thumbReturn);
                }

                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255); // thumb state
                return;
            }

            Cycles += 4;
            ctx.R2 = ctx.R2 - 1;
            Funcs.FUN_027EBA64(ctx); // Tail call
        }

        /// <summary>
        /// Loop test: when R2 is zero it returns with R0 unchanged; otherwise it runs one pass of
        /// static_2_027EBA50.
        /// </summary>
        public static void FUN_027EBA64(RecompContext ctx)
        {
            Recomp.NoteEntry(41859684);

            uint thumbReturn = ctx.R14 & ~1u;
            Cycles += 8;
            Recomp.NoteBlock(ctx, 41859684);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859684);

            {
                uint cmpA_ = ctx.R2;
                uint cmpB_ = /* 0x00000000 */ 0U;
                uint cmpR_ = cmpA_ - cmpB_;
                ctx.N = (int)cmpR_ < 0; ctx.Z = cmpR_ == 0; ctx.C = cmpA_ >= cmpB_; ctx.V = (int)((cmpA_ ^ cmpB_) & (cmpA_ ^ cmpR_)) < 0;
            }
            if (!ctx.Z) // NE
            {
                Cycles += 22;
                uint savedReturn = ctx.R14;
                // Each pass nests two C# calls, so a count of 16 can reach 32 nested frames before
                // the loop ends.
                Funcs.static_2_027EBA50(ctx);
                Recomp.TailJump(ctx, savedReturn, thumbReturn);
                return;
            }

            Cycles += 4;
            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                if ((jumpTarget & ~1u) - 41859686 < /* 41859696u */ 10)
                {
                    throw Recomp.JumpError("FUN_027EBA64", 41859692, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Takes an object pointer in R0 and keeps it in R4. If the halfword at the object is zero,
        /// it returns 0 at once. Otherwise it runs FUN_027EBA38, calls FUN_027F0BF4 with the word
        /// at object+8 and the word at object+12 minus 16, and increments the halfword at a base
        /// pointer+1020.
        /// </summary>
        public static void FUN_027EBA74(RecompContext ctx)
        {
            Recomp.NoteEntry(41859700);

            uint thumbReturn = ctx.R14 & ~1u;

            // Each resume address maps to the label after its call, so unwinding can restart in
            // the middle of the body.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41859724u)) goto resume0;

            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41859740u)) goto resume1;

            if (Recomp.HasPendingResume && Recomp.TakePendingResume(41859764u)) goto resume2;
            Cycles += 36;
            Recomp.NoteBlock(ctx, 41859700);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41859700);

            uint brSp_282 = ctx.R13;
            uint brAddr_28 = brSp_282 - 8U;
            Memory.Write32(brAddr_28, ctx.R4);
            Memory.Write32(brAddr_28 + 4U, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(brAddr_28, 2);
            ctx.R13 = brSp_282 - 8U;
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4);
            {
                uint cmpA_ = ctx.R0;
                uint cmpB_ = /* 0x00000000 */ 0U;
                uint cmpR_ = cmpA_ - cmpB_;
                ctx.N = (int)cmpR_ < 0; ctx.Z = cmpR_ == 0; ctx.C = cmpA_ >= cmpB_; ctx.V = (int)((cmpA_ ^ cmpB_) & (cmpA_ ^ cmpR_)) < 0;
            }
            // A zero halfword skips both calls and the counter and returns with R0 = 0.
            if (ctx.Z) // EQ
            {
                Cycles += 22;
                goto resume2;
            }

            Cycles += 4;
            Cycles += 22;

            // R14 is set to the address after the call, and PushActiveCall records it. If an
            // unwind is underway and cannot resume here, the method returns at once without
            // popping.
            ctx.R14 = 41859724u;
            Recomp.PushActiveCall(41859724u);
            Funcs.FUN_027EBA38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41859724u))
            {
                return;
            }

            resume0:
            Cycles += 20;
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            // The word at object+12, reduced by 16, and the word at object+8 become the arguments
            // to FUN_027F0BF4.
            ctx.R1 = ctx.R1 - 16;
            Cycles += 22;

            ctx.R14 = 41859740u;
            Recomp.PushActiveCall(41859740u);
            Funcs.FUN_027F0BF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41859740u))
            {
                return;
            }

            resume1:
            Cycles += 44;
            ctx.R0 = Loads.Word(41859772);
            ctx.R0 = Loads.Word(ctx.R0);
            // 768+252 gives the counter at base+1020.
            ctx.R0 = ctx.R0 + 768;
            ctx.R1 = Loads.Halfword(ctx.R0 + 252);
            ctx.R1 = ctx.R1 + 1;
            Memory.Write16(ctx.R0 + 252, (ushort)ctx.R1);

            resume2:

            Cycles += 10 /* Pop instruction */;
            uint brSp_283 = ctx.R13;
            uint brAddr_29 = brSp_283;
            ctx.R4 = Memory.Read32(brAddr_29);
            ctx.R14 = Memory.Read32(brAddr_29 + 4U);
            Cycles -= CPUTiming.SequentialSaving(brAddr_29, 2);
            ctx.R13 = brSp_283 + 8U;

            uint jumpTarget = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            if ((jumpTarget & ~1u) != thumbReturn)
            {
                // This must precede the range check: 41859764-41859702=62 is under 70 and would
                // throw.
                if ((jumpTarget & ~1u) == 41859764u)
                {
                    goto resume2;
                }

                if ((jumpTarget & ~1u) - 41859702 < /* 41859772u */ 70)
                {
                    throw Recomp.JumpError("FUN_027EBA74", 41859768, jumpTarget);
                }

                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddr, thumbReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
