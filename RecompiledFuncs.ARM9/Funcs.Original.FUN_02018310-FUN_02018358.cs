/*
 * Converts unsigned integers into the bit pattern of an IEEE 754 single-precision float, rounding
 * to nearest with ties to even, by running ARM code that works on the registers and flags held in
 * RecompContext. FUN_02018310 takes a 32-bit value in R0. static_0_02018314 is the same code
 * entered one instruction later, so it needs the caller to have set N and Z from R0 already.
 * FUN_02018358 takes a 64-bit value in R1:R0 with R1 as the high word, and hands off to
 * static_0_02018314 when R1 is zero. Each method adds its instruction cost to Scheduler.Cycles as
 * it goes and returns by way of R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static unsafe partial class Original
    {
        /// <summary>
        /// Result goes back in R0 and R1, R2, R3, R12 and the flags are overwritten. For example,
        /// R0 = 1 gives 0x3F800000 and R0 = 0xFFFFFFFF rounds up to 0x4F800000.
        /// </summary>
        public static void FUN_02018310(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02018310);
            // The return address is captured once at entry, and every exit compares the current
            // R14 against it to decide whether this is a plain return.
            uint __ret = ctx.R14 & ~1u;
            // A resume pending at 0x0201832C skips normalization and starts at the packing loop,
            // using whatever R0 and R3 hold. TakePendingResume is only called when
            // HasPendingResume is true.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201832C)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018300, 2);
                Recomp.NoteBlock(ctx, 0x02018310);
                // Events are checked only here at block entry, before any register changes, so a
                // handler still sees the original R0.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018310);
                {
                var rn = ctx.R0;
                var op2 = 0u;
                {
                    var result = rn - op2;
                    {
                        ctx.N = ((int)result < 0);
                        ctx.Z = result == 0;
                        // C is always set because every unsigned value is >= 0. V is always clear
                        // because R0 ^ result is zero when op2 is zero.
                        ctx.C = (ctx.R0 >= 0u);
                        ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ result)) < 0;
                    }
                }
                }
                // A zero input returns at once with R0 still 0, which is already the pattern of
                // +0.0.
                if (ctx.Z)
                {
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        // R14 is unchanged by this method, but if it no longer matches the entry
                        // address, the target is dispatched. The resume point re-enters the loop,
                        // any other address inside this method throws, and anything else goes
                        // through IndirectJump and TailJump.
                        if ((__target & ~1u) != __ret)
                        {
                            if ((__target & ~1u) == 0x0201832C) goto resume_0x0201832C;
                            // The unsigned subtraction wraps for lower addresses, so only targets
                            // from 0x02018312 to 0x02018357 fail this test.
                            if ((__target & ~1u) - 0x02018312u < 70u) throw Recomp.JumpError("FUN_02018310", 0x02018314, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        // Bit 0 of R14 selects the instruction set being returned to, so it is
                        // copied into CPSR bit 5 (the Thumb bit) before leaving.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                        return;
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018300, 2);
                    // 158 is the 127 bias plus 31, which is the exponent for a value whose top set
                    // bit is bit 31. Normalization lowers it by the same count it shifts.
                    ctx.R3 = 158u;
                    // N set means bit 31 is already set, so the value is normalized as it stands
                    // and R3 stays 158.
                    if (ctx.N)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201832C, false);
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018320, 3);
                        {
                        // Shifting left by the leading-zero count moves the top set bit to bit 31.
                        // For example, R0 = 0x01000001 gives R12 = 7, R0 = 0x80000080 and R3 =
                        // 151.
                        ctx.R12 = unchecked((uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R0));
                        {
                        var rm = ctx.R0;
                        var shift = (byte)(ctx.R12 & 255u);
                        var result = Shifter.LSL(rm, shift);
                        ctx.C = Shifter.LSLCarry(rm, shift, ctx.C);
                        ctx.R0 = result;
                        }
                        }
                        {
                        var rn = ctx.R3;
                        var op2 = ctx.R12;
                        ctx.R3 = rn - op2;
                        }
                    }
                }
            // Both the normalized path and a pending resume meet here with R0 holding a value
            // whose bit 31 is set (or a resumed value) and R3 holding its biased exponent.
            resume_0x0201832C:;
            }
            // The loop body runs once per call, and continue is reached only when the return
            // dispatch targets 0x0201832C.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018320, 5);
                {
                var rm = ctx.R0;
                var imm8 = 255u;
                {
                    // The low byte holds the eight bits the 23-bit fraction cannot keep. Its Z
                    // flag survives the next three steps, which set no flags, and is the one
                    // tested below.
                    var result = rm & imm8;
                    {
                        ctx.N = ((int)result < 0);
                        ctx.Z = result == 0;
                    }
                    ctx.R2 = result;
                }
                }
                {
                // Doubling drops the implicit leading 1 from bit 31, and shifting right by 9
                // leaves the 23 fraction bits. For 0x80000080 this gives 0.
                ctx.R0 = ctx.R0 + ctx.R0;
                }
                {
                var rm = ctx.R0;
                var shift = 9;
                var shift_amt = (byte)(shift & 255u);
                var result = Shifter.LSR(rm, shift_amt);
                ctx.R0 = result;
                }
                {
                var rn = ctx.R0;
                var rm = ctx.R3;
                var shift = 23;
                var shift_amt = (byte)(shift & 255u);
                // The exponent lands in bits 23 to 30 and the sign bit stays 0 because R3 is at
                // most 158. For R0 = 1 this gives 0x3F800000.
                var result = rn | Shifter.LSL(rm, shift_amt);
                ctx.R0 = result;
                }
                // A zero dropped byte means the conversion is exact, so it returns without
                // rounding.
                if (ctx.Z)
                {
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        if ((__target & ~1u) != __ret)
                        {
                            if ((__target & ~1u) == 0x0201832C) continue;
                            if ((__target & ~1u) - 0x02018312u < 70u) throw Recomp.JumpError("FUN_02018310", 0x0201833C, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                        return;
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018340, 2);
                    {
                    var rn = ctx.R2;
                    var imm8 = 128u;
                    {
                        // Bit 7 of the dropped byte is the half-unit round bit. When it is clear
                        // the discarded part is below half, so truncation is the correct result.
                        var result = rn & imm8;
                        {
                            ctx.N = ((int)result < 0);
                            ctx.Z = result == 0;
                        }
                    }
                    }
                    if (ctx.Z)
                    {
                        {
                            var __target = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                            if ((__target & ~1u) != __ret)
                            {
                                if ((__target & ~1u) == 0x0201832C) continue;
                                if ((__target & ~1u) - 0x02018312u < 70u) throw Recomp.JumpError("FUN_02018310", 0x02018344, __target);
                                { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                            return;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018340, 4);
                        {
                        var rm = ctx.R2;
                        // Bits 0 to 6 are the bits below the round bit. If any is set, the
                        // discarded part is above half and the value rounds up.
                        var imm8 = 127u;
                        {
                            var result = rm & imm8;
                            {
                                ctx.N = ((int)result < 0);
                                ctx.Z = result == 0;
                            }
                            ctx.R1 = result;
                        }
                        }
                        // Exactly half ties to even: R1 becomes the lowest kept fraction bit. For
                        // 0x01000001 that bit is 0, so R0 stays 0x4B800000 (2^24).
                        if (ctx.Z)
                        {
                            {
                            var rm = ctx.R0;
                            var imm8 = 1u;
                            {
                                var result = rm & imm8;
                                {
                                    ctx.N = ((int)result < 0);
                                    ctx.Z = result == 0;
                                }
                                ctx.R1 = result;
                            }
                            }
                        }
                        if (!ctx.Z)
                        {
                            {
                            // The increment may carry out of the fraction into the exponent. For
                            // example, 0xFFFFFFFF packs to 0x4F7FFFFF and rounds to 0x4F800000,
                            // exactly 2^32.
                            ctx.R0 = ctx.R0 + 1u;
                            }
                        }
                        {
                            var __target = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                            if ((__target & ~1u) != __ret)
                            {
                                if ((__target & ~1u) == 0x0201832C) continue;
                                if ((__target & ~1u) - 0x02018312u < 70u) throw Recomp.JumpError("FUN_02018310", 0x02018354, __target);
                                { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                            }
                            // Leaving the loop falls through to the shared return below, which
                            // sets the Thumb bit from R14.
                            break;
                        }
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
            return;
        }

        /// <summary>
        /// Secondary entry at 0x02018314 that skips the compare against zero. It reads N and Z as
        /// the caller left them and requires them to describe R0, which FUN_02018358 ensures just
        /// before calling.
        /// </summary>
        public static void static_0_02018314(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02018314);
            uint __ret = ctx.R14 & ~1u;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201832C)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018300, 1);
                Recomp.NoteBlock(ctx, 0x02018314);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018314);
                // Z comes from the caller. If it is stale, a nonzero R0 could return unconverted.
                if (ctx.Z)
                {
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        if ((__target & ~1u) != __ret)
                        {
                            if ((__target & ~1u) == 0x0201832C) goto resume_0x0201832C;
                            // Only targets from 0x02018316 to 0x02018357 fail this wrapped range
                            // test, because this entry starts two bytes later.
                            if ((__target & ~1u) - 0x02018316u < 66u) throw Recomp.JumpError("static_0_02018314", 0x02018314, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                        return;
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018300, 2);
                    ctx.R3 = 158u;
                    // N from the caller selects the already-normalized case, exactly as in
                    // FUN_02018310.
                    if (ctx.N)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201832C, false);
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018320, 3);
                        {
                        ctx.R12 = unchecked((uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R0));
                        {
                        var rm = ctx.R0;
                        var shift = (byte)(ctx.R12 & 255u);
                        var result = Shifter.LSL(rm, shift);
                        ctx.C = Shifter.LSLCarry(rm, shift, ctx.C);
                        ctx.R0 = result;
                        }
                        }
                        {
                        var rn = ctx.R3;
                        var op2 = ctx.R12;
                        ctx.R3 = rn - op2;
                        }
                    }
                }
            resume_0x0201832C:;
            }
            while (true)
            {
                // Packing and rounding from here on match FUN_02018310 step for step.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018320, 5);
                {
                var rm = ctx.R0;
                var imm8 = 255u;
                {
                    var result = rm & imm8;
                    {
                        ctx.N = ((int)result < 0);
                        ctx.Z = result == 0;
                    }
                    ctx.R2 = result;
                }
                }
                {
                ctx.R0 = ctx.R0 + ctx.R0;
                }
                {
                var rm = ctx.R0;
                var shift = 9;
                var shift_amt = (byte)(shift & 255u);
                var result = Shifter.LSR(rm, shift_amt);
                ctx.R0 = result;
                }
                {
                var rn = ctx.R0;
                var rm = ctx.R3;
                var shift = 23;
                var shift_amt = (byte)(shift & 255u);
                var result = rn | Shifter.LSL(rm, shift_amt);
                ctx.R0 = result;
                }
                // Z still holds the dropped-byte test, because the three steps above set no flags.
                if (ctx.Z)
                {
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        if ((__target & ~1u) != __ret)
                        {
                            if ((__target & ~1u) == 0x0201832C) continue;
                            if ((__target & ~1u) - 0x02018316u < 66u) throw Recomp.JumpError("static_0_02018314", 0x0201833C, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                        return;
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018340, 2);
                    {
                    var rn = ctx.R2;
                    var imm8 = 128u;
                    {
                        var result = rn & imm8;
                        {
                            ctx.N = ((int)result < 0);
                            ctx.Z = result == 0;
                        }
                    }
                    }
                    if (ctx.Z)
                    {
                        {
                            var __target = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                            if ((__target & ~1u) != __ret)
                            {
                                if ((__target & ~1u) == 0x0201832C) continue;
                                if ((__target & ~1u) - 0x02018316u < 66u) throw Recomp.JumpError("static_0_02018314", 0x02018344, __target);
                                { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                            return;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018340, 4);
                        {
                        var rm = ctx.R2;
                        var imm8 = 127u;
                        {
                            var result = rm & imm8;
                            {
                                ctx.N = ((int)result < 0);
                                ctx.Z = result == 0;
                            }
                            ctx.R1 = result;
                        }
                        }
                        if (ctx.Z)
                        {
                            {
                            var rm = ctx.R0;
                            var imm8 = 1u;
                            {
                                var result = rm & imm8;
                                {
                                    ctx.N = ((int)result < 0);
                                    ctx.Z = result == 0;
                                }
                                ctx.R1 = result;
                            }
                            }
                        }
                        if (!ctx.Z)
                        {
                            {
                            // Rounding up can carry into the exponent, as in the 32-bit entry.
                            ctx.R0 = ctx.R0 + 1u;
                            }
                        }
                        {
                            var __target = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                            if ((__target & ~1u) != __ret)
                            {
                                if ((__target & ~1u) == 0x0201832C) continue;
                                if ((__target & ~1u) - 0x02018316u < 66u) throw Recomp.JumpError("static_0_02018314", 0x02018354, __target);
                                { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                            }
                            break;
                        }
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
            return;
        }

        /// <summary>
        /// Converts the unsigned 64-bit value in R1:R0 (R1 high) into single-precision bits in R0.
        /// A zero high word is handed to static_0_02018314. Otherwise the pair is normalized so R1
        /// has bit 31 set, any set bits left in R0 fold into a sticky bit, and the same packing and
        /// rounding runs.
        /// </summary>
        public static void FUN_02018358(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02018358);
            uint __ret = ctx.R14 & ~1u;
            // Two resume points exist: 0x02018368 (before the high-word normalization) and
            // 0x02018388 (the packing loop).
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02018368)) goto resume_0x02018368;
                if (Recomp.TakePendingResume(0x02018388)) goto resume_0x02018388;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018340, 2);
            Recomp.NoteBlock(ctx, 0x02018358);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018358);
            {
            var rn = ctx.R1;
            var op2 = 0u;
            {
                var result = rn - op2;
                {
                    ctx.N = ((int)result < 0);
                    ctx.Z = result == 0;
                    ctx.C = (ctx.R1 >= 0u);
                    // C is always set and V always clear, because the operand is zero.
                    ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ result)) < 0;
                }
            }
            }
            // A nonzero high word takes the 64-bit path. A zero one means the value fits in R0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018368, false);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018360, 2);
                // Moving R0 to itself recomputes N and Z from R0, which is the precondition
                // static_0_02018314 relies on in place of its skipped compare.
                ctx.R0 = ctx.R0;
                {
                var result = ctx.R0;
                {
                    ctx.N = ((int)result < 0);
                    ctx.Z = result == 0;
                }
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018314, false);
                {
                    var rn = ctx.R14;
                    // R14 is untouched, so the 32-bit path's return dispatch sees the same link
                    // value. TailJump then receives that value and this method's entry return
                    // address.
                    Funcs.static_0_02018314(ctx);
                    Recomp.TailJump(ctx, rn, __ret);
                }
                return;
            }
        resume_0x02018368:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018360, 2);
            // R3 starts at 32 so that 32 minus the leading-zero count gives the number of
            // significant bits in the high word. The packing loop later adds 158.
            ctx.R3 = 32u;
            // N still reflects the R1 compare. With bit 31 of R1 set no shift is needed, and the
            // exponent ends as 32 + 158 = 190, i.e. 127 + 63.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018388, false);
            }
            else
            {
                Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x02018360, 4) + CPUTiming.FetchCycles(0x02018380, 2);
                {
                // Here R1 is nonzero with bit 31 clear, so R12 is between 1 and 31, and both shift
                // counts below stay within 1 to 31.
                ctx.R12 = unchecked((uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R1));
                {
                var rm = ctx.R1;
                var shift = (byte)(ctx.R12 & 255u);
                var result = Shifter.LSL(rm, shift);
                ctx.R1 = result;
                }
                }
                {
                var rn = ctx.R3;
                var op2 = ctx.R12;
                ctx.R3 = rn - op2;
                }
                {
                var rn = ctx.R1;
                var rm = ctx.R0;
                var shift = (byte)(ctx.R3 & 255u);
                // The pair is shifted left by R12 as one 64-bit value: R1 receives R0's top bits
                // through a right shift of 32 - R12, and R0 is shifted left by R2, which equals
                // R12. For 1:0, R12 = 31 gives R1 = 0x80000000, R0 = 0 and R3 = 1.
                var result = rn | Shifter.LSR(rm, shift);
                ctx.R1 = result;
                }
                {
                var rn = 32u;
                var op2 = ctx.R3;
                ctx.R2 = rn - op2;
                }
                {
                var rm = ctx.R0;
                var shift = (byte)(ctx.R2 & 255u);
                var result = Shifter.LSL(rm, shift);
                ctx.R0 = result;
                }
            }
        resume_0x02018388:;
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018380, 6) + CPUTiming.FetchCycles(0x020183A0, 2);
                {
                var rn = ctx.R0;
                var op2 = 0u;
                {
                    var result = rn - op2;
                    {
                        ctx.Z = result == 0;
                        // Only Z, C and V are written here, so N keeps its earlier value. Only Z
                        // is read next.
                        ctx.C = (ctx.R0 >= 0u);
                        ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ result)) < 0;
                    }
                }
                }
                // Any set bit in the low word becomes bit 0 of R1. That bit sits below the round
                // bit, so it can only move an exact half above half. For 2^32 + 1, R0 becomes
                // 0x80000000 and R1 becomes 0x80000001, and the result truncates to 0x4F800000.
                if (!ctx.Z)
                {
                    {
                    ctx.R1 = ctx.R1 | 1u;
                    }
                }
                {
                var rn = ctx.R3;
                var op2 = 158u;
                {
                    // The exponent becomes 190 minus the leading-zero count of the high word. For
                    // 1:0 it is 1 + 158 = 159, giving 0x4F800000 (2^32).
                    var result = rn + op2;
                    ctx.R3 = result;
                }
                }
                {
                var rm = ctx.R1;
                var imm8 = 255u;
                {
                    var result = rm & imm8;
                    {
                        ctx.N = ((int)result < 0);
                        ctx.Z = result == 0;
                    }
                    ctx.R2 = result;
                }
                }
                {
                // Doubling R1 drops its leading 1. The next two steps then pack the fraction and
                // exponent exactly as the 32-bit path does.
                ctx.R0 = ctx.R1 + ctx.R1;
                }
                {
                var rm = ctx.R0;
                var shift = 9;
                var shift_amt = (byte)(shift & 255u);
                var result = Shifter.LSR(rm, shift_amt);
                ctx.R0 = result;
                }
                {
                var rn = ctx.R0;
                var rm = ctx.R3;
                var shift = 23;
                var shift_amt = (byte)(shift & 255u);
                var result = rn | Shifter.LSL(rm, shift_amt);
                ctx.R0 = result;
                }
                // Z comes from the dropped low byte of R1, and the three steps before it set no
                // flags.
                if (ctx.Z)
                {
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        if ((__target & ~1u) != __ret)
                        {
                            // A return aimed at either resume point re-enters this method at that
                            // point rather than leaving it.
                            if ((__target & ~1u) == 0x02018368) goto resume_0x02018368;
                            if ((__target & ~1u) == 0x02018388) goto resume_0x02018388;
                            // Only targets from 0x0201835A to 0x020183BF fail this wrapped range
                            // test.
                            if ((__target & ~1u) - 0x0201835Au < 102u) throw Recomp.JumpError("FUN_02018358", 0x020183A4, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                        return;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020183A0, 2);
                {
                var rn = ctx.R2;
                var imm8 = 128u;
                {
                    var result = rn & imm8;
                    {
                        ctx.N = ((int)result < 0);
                        ctx.Z = result == 0;
                    }
                }
                }
                // A clear round bit means the discarded part is below half, so the truncated
                // result stands.
                if (ctx.Z)
                {
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        if ((__target & ~1u) != __ret)
                        {
                            if ((__target & ~1u) == 0x02018368) goto resume_0x02018368;
                            if ((__target & ~1u) == 0x02018388) goto resume_0x02018388;
                            if ((__target & ~1u) - 0x0201835Au < 102u) throw Recomp.JumpError("FUN_02018358", 0x020183AC, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
                        return;
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020183A0, 4);
                    {
                    var rm = ctx.R2;
                    var imm8 = 127u;
                    {
                        var result = rm & imm8;
                        {
                            ctx.N = ((int)result < 0);
                            ctx.Z = result == 0;
                        }
                        ctx.R1 = result;
                    }
                    }
                    // With no bits set below the round bit, an exact half ties to even through the
                    // lowest fraction bit.
                    if (ctx.Z)
                    {
                        {
                        var rm = ctx.R0;
                        var imm8 = 1u;
                        {
                            var result = rm & imm8;
                            {
                                ctx.N = ((int)result < 0);
                                ctx.Z = result == 0;
                            }
                            ctx.R1 = result;
                        }
                        }
                    }
                    if (!ctx.Z)
                    {
                        {
                        // This can carry into the exponent, as in the 32-bit path.
                        ctx.R0 = ctx.R0 + 1u;
                        }
                    }
                    {
                        var __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        if ((__target & ~1u) != __ret)
                        {
                            if ((__target & ~1u) == 0x02018368) goto resume_0x02018368;
                            // A target of the packing loop restarts it with the current R1 and R3.
                            if ((__target & ~1u) == 0x02018388) continue;
                            if ((__target & ~1u) - 0x0201835Au < 102u) throw Recomp.JumpError("FUN_02018358", 0x020183BC, __target);
                            { var rn = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, rn, __ret); }
                        }
                        break;
                    }
                }
            }
            // Every loop exit that reaches here sets the Thumb bit from R14 before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5));
            return;
        }
    }
}
