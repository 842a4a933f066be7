/*
 * Four ARM7 Thumb routines that run against the emulated CPU context, guest memory and the cycle
 * scheduler. FUN_03803814 waits for bit 7 of two halfword locations to clear and reads two bytes
 * through FUN_038037F0. It builds a sample from them and keeps a 256-sample running sum that
 * nudges a signed offset up or down by 16. It returns the offset-corrected sample, clamped to a
 * range. FUN_038038E8 writes one value into each table entry whose bit is set among the low 25
 * bits of a mask. FUN_0380390C and FUN_03803948 each compare a word with a fixed value and, on the
 * chosen outcome, rewrite it between calls to FUN_037FE740 and FUN_037FE74C. All four share one
 * frame shape: resume labels for unwinding, per-block cycle charging with event checks, a pushed
 * register frame, and an epilogue that pops the return address and then returns, re-enters a local
 * label or jumps elsewhere.
 */
namespace RecompiledFuncs.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Original func: FUN_03803814
        public static void FUN_03803814(RecompContext ctx)
        {
            // Keeps the caller's return address so the epilogue can tell a normal return from a
            // return address that was changed on the stack while the routine ran.
            var __saved_r14 = ctx.R14;
            Recomp.NoteEntry(0x03803814);
            // When execution is being resumed inside this routine, control jumps straight to the
            // recorded label and the prologue does not run again. Each address tested here has a
            // matching label below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0380381a)) goto __resume_0x0380381a;
                if (Recomp.TakePendingResume(0x0380382e)) goto __resume_0x0380382e;
                if (Recomp.TakePendingResume(0x03803838)) goto __resume_0x03803838;
                if (Recomp.TakePendingResume(0x03803844)) goto __resume_0x03803844;
                if (Recomp.TakePendingResume(0x03803888)) goto __resume_0x03803888;
                if (Recomp.TakePendingResume(0x0380389c)) goto __resume_0x0380389c;
                if (Recomp.TakePendingResume(0x038038a4)) goto __resume_0x038038a4;
                if (Recomp.TakePendingResume(0x038038b6)) goto __resume_0x038038b6;
                if (Recomp.TakePendingResume(0x038038bc)) goto __resume_0x038038bc;
            }
            // Charges the block's cycles before it runs. Once the count reaches the scheduler's
            // next event time, pending events are handled before the block's work starts.
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x03803814);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x03803814);
            // Pushes R3, R4, R5 and R14 as a 16-byte frame at SP-16, lowest register at the lowest
            // address. The epilogue pops them in the same order.
            var r13_18 = ctx.R13;
            var r13_18_tmp = r13_18 - 16;
            Memory.Write32(r13_18_tmp, ctx.R3);
            Memory.Write32(r13_18_tmp + 4, ctx.R4);
            Memory.Write32(r13_18_tmp + 8, ctx.R5);
            Memory.Write32(r13_18_tmp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_18_tmp, 4);
            ctx.R13 = r13_18 - 16;
            // R2 holds an address read from a fixed word. R0 = 0x80 is the bit-7 mask used by the
            // wait loop below.
            ctx.R2 = Loads.Word(0x038038c8);
            ctx.R0 = 128;
        __resume_0x0380381a:;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x0380381a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0380381a);
            // Busy-waits by rereading the halfword at R2 until bit 7 is clear, charging 4 extra
            // cycles for each repeat. The loop has no bound, so it ends only when that bit is
            // cleared.
            ctx.R1 = Loads.Halfword(ctx.R2);
            var tmp1 = (uint)(ctx.R1 & ctx.R0);
            ctx.Z = tmp1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto __resume_0x0380381a;
            }
            Scheduler.Cycles += 18;
            // Once bit 7 is clear, stores the low 16 bits of a fixed word to R2's address, then
            // writes 228 as a halfword to a second fixed address.
            ctx.R0 = Loads.Word(0x038038cc);
            ctx.R1 = 228;
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            ctx.R0 = Loads.Word(0x038038d0);
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // R4 becomes the second address minus 2, which is the location polled next. Only C and
            // V are updated by this subtraction.
            var tmp2 = (uint)(ctx.R0);
            var tmp3 = (uint)(2);
            var tmp4 = (uint)(tmp2 - tmp3);
            ctx.C = tmp2 >= tmp3;
            ctx.V = ((tmp2 ^ tmp3) & (tmp2 ^ tmp4) & 0x80000000U) != 0;
            ctx.R4 = tmp4;
            ctx.R0 = 128;
        __resume_0x0380382e:;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x0380382e);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0380382e);
            // The same bit-7 wait as above, this time on the halfword at R4.
            ctx.R1 = Loads.Halfword(ctx.R4);
            var tmp5 = (uint)(ctx.R1 & ctx.R0);
            ctx.N = (tmp5 >> 31) != 0;
            ctx.Z = tmp5 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto __resume_0x0380382e;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // The return address has bit 0 set so that returning to it stays in Thumb state.
            // PushActiveCall and PopActiveCall bracket the call with this site's address.
            ctx.R14 = 0x03803839;
            Recomp.PushActiveCall(0x03803838);
            Funcs.FUN_038037F0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress after the call, execution continues at the label below
            // only when TryResumeAt accepts this address. Otherwise this frame returns and the
            // unwind carries on outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803838))
                return;
        __resume_0x03803838:;
            Scheduler.Cycles += 14;
            // Moves the low byte of the first call's R0 into bits 8-15 of R5 and clears all other
            // bits: 0x1A7 gives 0xA700. The flags follow the shifted value.
            ctx.R0 = (uint)(ctx.R0 << 24);
            var tmp6 = (uint)(ctx.R0 >> 16);
            ctx.N = (tmp6 >> 31) != 0;
            ctx.Z = tmp6 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R5 = tmp6;
            // Writes the low half of another fixed word to R4's address before the second
            // FUN_038037F0 call, whose R0 supplies the low byte of the sample.
            ctx.R0 = Loads.Word(0x038038d4);
            Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803845;
            Recomp.PushActiveCall(0x03803844);
            Funcs.FUN_038037F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803844))
                return;
        __resume_0x03803844:;
            Scheduler.Cycles += 40;
            ctx.R2 = Loads.Word(0x038038d8);
            // Merges the two bytes and masks them with the fixed word in R2. The shift pair (x <<
            // 17) >> 16 keeps bits 0-14 and moves them left by one: 0x1234 becomes 0x2468, and bit
            // 15 is dropped. R1 keeps this sample unchanged until the offset is subtracted.
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = (uint)(ctx.R0 << 17);
            ctx.R1 = (uint)(ctx.R0 >> 16);
            // R0 points at a block holding a signed halfword offset at +2, a running sum at +4 and
            // a sample count at +8. This step adds the sample to the sum and increments the count.
            ctx.R0 = Loads.Word(0x038038dc);
            ctx.R3 = Loads.Word(ctx.R0 + 4);
            ctx.R5 = (uint)(ctx.R3 + ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R5);
            ctx.R3 = Loads.Word(ctx.R0 + 8);
            ctx.R4 = (uint)(ctx.R3 + 1);
            ctx.R3 = 1;
            ctx.R3 = (uint)(ctx.R3 << 8);
            Memory.Write32(ctx.R0 + 8, ctx.R4);
            {
                var tmp7 = (uint)(ctx.R4);
                var tmp8 = (uint)(ctx.R3);
                ctx.C = tmp7 >= tmp8;
            }
            // Unsigned test of the count against 256 (R3 = 1 << 8). With fewer than 256 samples,
            // the offset update is skipped and control goes straight to the correction step.
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto __resume_0x038038a4;
            }
            Scheduler.Cycles += 24;
            // Averages the sum over 256 samples (>> 8) and masks the average with the fixed mask
            // shifted left once. It then subtracts 0x8000 and sign-extends the low 16 bits into
            // R3, so an average of 0x8040 gives R3 = 64. R4 holds the current signed offset.
            ctx.R4 = (uint)(ctx.R5 >> 8);
            ctx.R2 = (uint)(ctx.R2 << 1);
            ctx.R4 = ctx.R4 & ctx.R2;
            ctx.R2 = (uint)(ctx.R3 << 7);
            ctx.R2 = (uint)(ctx.R4 - ctx.R2);
            ctx.R2 = (uint)(ctx.R2 << 16);
            ctx.R3 = (uint)((int)ctx.R2 >> 16);
            ctx.R2 = 2;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            {
                var tmp9 = (uint)(ctx.R3);
                var tmp10 = (uint)(ctx.R4);
                var tmp11 = (uint)(tmp9 - tmp10);
                ctx.N = (tmp11 >> 31) != 0;
                ctx.Z = tmp11 == 0;
                ctx.V = ((tmp9 ^ tmp10) & (tmp9 ^ tmp11) & 0x80000000U) != 0;
            }
            // Signed compare. When R3 is above the offset and the offset is below 3072 (3 << 10),
            // the offset rises by 16 and is stored: R3 = 64 with offset 32 gives 48. In every
            // other case control falls to the downward check.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R2 = 3;
                ctx.R2 = (uint)(ctx.R2 << 10);
                {
                    var tmp12 = (uint)(ctx.R4);
                    var tmp13 = (uint)(ctx.R2);
                    var tmp14 = (uint)(tmp12 - tmp13);
                    ctx.N = (tmp14 >> 31) != 0;
                    ctx.V = ((tmp12 ^ tmp13) & (tmp12 ^ tmp14) & 0x80000000U) != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 6;
                    ctx.R4 = ctx.R4 + 16;
                    Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R4));
                    Scheduler.Cycles += 4;
                    goto __resume_0x0380389c;
                }
            }
        // Signed compare. When R3 is below the offset and the offset is above the fixed word read
        // here, the offset is reloaded from memory, lowered by 16 and stored. Equal values leave
        // the offset unchanged.
        __resume_0x03803888:;
            Scheduler.Cycles += 4;
            {
                var tmp15 = (uint)(ctx.R3);
                var tmp16 = (uint)(ctx.R4);
                var tmp17 = (uint)(tmp15 - tmp16);
                ctx.N = (tmp17 >> 31) != 0;
                ctx.V = ((tmp15 ^ tmp16) & (tmp15 ^ tmp17) & 0x80000000U) != 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = Loads.Word(0x038038e0);
                {
                    var tmp18 = (uint)(ctx.R4);
                    var tmp19 = (uint)(ctx.R0);
                    var tmp20 = (uint)(tmp18 - tmp19);
                    ctx.N = (tmp20 >> 31) != 0;
                    ctx.Z = tmp20 == 0;
                    ctx.V = ((tmp18 ^ tmp19) & (tmp18 ^ tmp20) & 0x80000000U) != 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    ctx.R2 = Loads.Word(0x038038dc);
                    ctx.R0 = 2;
                    ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                    ctx.R0 = ctx.R0 - 16;
                    Memory.Write16(ctx.R2 + 2, (ushort)(ctx.R0));
                }
            }
        // Clears the count and the sum so the next 256 samples form a new average. On the normal
        // path this point is reached only after the count has reached 256.
        __resume_0x0380389c:;
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(0x038038dc);
            ctx.R2 = 0;
            Memory.Write32(ctx.R0 + 8, ctx.R2);
            Memory.Write32(ctx.R0 + 4, ctx.R2);
        __resume_0x038038a4:;
            // Subtracts the current signed offset from the sample in R1, then clamps the result. A
            // signed value above the fixed upper word is replaced by that word, and a negative
            // value becomes 0.
            Scheduler.Cycles += 20;
            ctx.R2 = Loads.Word(0x038038dc);
            ctx.R0 = 2;
            ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R1 = ctx.R1 - ctx.R0;
            ctx.R0 = Loads.Word(0x038038e4);
            {
                var tmp21 = (uint)(ctx.R1);
                var tmp22 = (uint)(ctx.R0);
                var tmp23 = (uint)(tmp21 - tmp22);
                ctx.N = (tmp23 >> 31) != 0;
                ctx.Z = tmp23 == 0;
                ctx.V = ((tmp21 ^ tmp22) & (tmp21 ^ tmp23) & 0x80000000U) != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                {
                    // Adding zero copies the upper limit into R1 and updates V.
                    var tmp24 = (uint)(ctx.R0);
                    var tmp25 = (uint)(0);
                    var tmp26 = (uint)(tmp24 + tmp25);
                    ctx.V = ((tmp24 ^ tmp26) & (tmp25 ^ tmp26) & 0x80000000U) != 0;
                    ctx.R1 = tmp26;
                }
                Scheduler.Cycles += 4;
                goto __resume_0x038038bc;
            }
        __resume_0x038038b6:;
            Scheduler.Cycles += 4;
            {
                var tmp27 = (uint)(ctx.R1);
                var tmp28 = (uint)(0);
                var tmp29 = (uint)(tmp27 - tmp28);
                ctx.N = (tmp29 >> 31) != 0;
                ctx.V = ((tmp27 ^ tmp28) & (tmp27 ^ tmp29) & 0x80000000U) != 0;
            }
            // Signed test of R1 against 0: N equal to V means R1 >= 0, so the value is kept.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 2;
                ctx.R1 = 0;
            }
        // Zero-extends the low 16 bits of R1 into R0 as the return value, so 0x12345 becomes
        // 0x2345. N, Z and C are set from that shift.
        __resume_0x038038bc:;
            uint r3;
            while (true)
            {
                Scheduler.Cycles += 14;
                ctx.R0 = (uint)(ctx.R1 << 16);
                var tmp30 = (uint)(ctx.R0 >> 16);
                ctx.N = (tmp30 >> 31) != 0;
                ctx.Z = tmp30 == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = tmp30;
                // Pops R3-R5, then pops the saved return address into R3 separately, which leaves
                // SP at its value on entry.
                var r13_156 = ctx.R13;
                var r13_156_tmp = (uint)r13_156;
                ctx.R3 = Memory.Read32(r13_156_tmp);
                ctx.R4 = Memory.Read32(r13_156_tmp + 4);
                ctx.R5 = Memory.Read32(r13_156_tmp + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_156_tmp, 3);
                ctx.R13 = r13_156 + 12;
                var r13_166 = ctx.R13;
                var r13_166_tmp = (uint)r13_166;
                ctx.R3 = Memory.Read32(r13_166_tmp);
                ctx.R13 = r13_166 + 4;
                r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                // A popped return address equal to the caller's, ignoring bit 0, ends the routine
                // normally. A different address that names one of this routine's labels re-enters
                // that label.
                if ((r3 & 0xFFFFFFFE) == (__saved_r14 & 0xFFFFFFFE))
                    break;
                switch (r3 & 0xFFFFFFFE)
                {
                    case 0x0380381a:
                        goto __resume_0x0380381a;
                    case 0x0380382e:
                        goto __resume_0x0380382e;
                    case 0x03803888:
                        goto __resume_0x03803888;
                    case 0x0380389c:
                        goto __resume_0x0380389c;
                    case 0x038038a4:
                        goto __resume_0x038038a4;
                    case 0x038038b6:
                        goto __resume_0x038038b6;
                    case 0x038038bc:
                        goto __resume_0x038038bc;
                }
                // Any other target from 0x03803816 to 0x038038C5 has no label and raises a jump
                // error. Targets outside that range are run through IndirectJump and then TailJump
                // toward the saved caller.
                if ((r3 & 0xFFFFFFFE) - 0x3803816U < 0xB0U)
                    throw Recomp.JumpError("FUN_03803814", 0x038038c4, r3);
                var r14 = ctx.R14;
                Recomp.IndirectJump(ctx, r3);
                Recomp.TailJump(ctx, r14, __saved_r14 & 0xFFFFFFFE);
                break;
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, leaving the other
            // bits unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((r3 & 1U) << 5), 0xFF);
        }

        // Original func: FUN_038038E8
        public static void FUN_038038E8(RecompContext ctx)
        {
            // Same entry pattern as FUN_03803814: the saved return address, then resume dispatch
            // to the two loop labels.
            var __saved_r14 = ctx.R14;
            Recomp.NoteEntry(0x038038e8);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x038038f0)) goto __resume_0x038038f0;
                if (Recomp.TakePendingResume(0x038038fa)) goto __resume_0x038038fa;
            }
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x038038e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x038038e8);
            // Pushes R3-R5 and R14. R5 counts bit positions from 0, and R2 = 1 masks bit 0 of the
            // R0 value as it is shifted.
            var r13_8 = ctx.R13;
            var r13_8_tmp = r13_8 - 16;
            Memory.Write32(r13_8_tmp, ctx.R3);
            Memory.Write32(r13_8_tmp + 4, ctx.R4);
            Memory.Write32(r13_8_tmp + 8, ctx.R5);
            Memory.Write32(r13_8_tmp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_8_tmp, 4);
            ctx.R13 = r13_8 - 16;
            // R3 is the base of a word table whose address is read from a fixed word.
            ctx.R3 = Loads.Word(0x03803908);
            ctx.R5 = 0;
            ctx.R2 = 1;
        __resume_0x038038f0:;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x038038f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x038038f0);
            // When the current low bit of R0 is set, stores R1 into table entry R5 at R3 + R5 * 4.
            // For example, R0 = 0b101 writes entries 0 and 2.
            ctx.R4 = ctx.R0;
            var tmp1 = (uint)(ctx.R4 & ctx.R2);
            ctx.Z = tmp1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                ctx.R4 = (uint)(ctx.R5 << 2);
                Memory.Write32(ctx.R3 + ctx.R4, ctx.R1);
            }
        __resume_0x038038fa:;
            while (true)
            {
                // Advances the index and shifts R0 right by one. The signed test loops while R5 <
                // 25, so only bits 0-24 are examined, and R0 = 0 writes nothing but still takes 25
                // passes.
                Scheduler.Cycles += 8;
                ctx.R5 = ctx.R5 + 1;
                ctx.R0 = (uint)(ctx.R0 >> 1);
                {
                    var tmp2 = (uint)(ctx.R5);
                    var tmp3 = (uint)(25);
                    var tmp4 = (uint)(tmp2 - tmp3);
                    ctx.N = (tmp4 >> 31) != 0;
                    ctx.Z = tmp4 == 0;
                    ctx.C = tmp2 >= tmp3;
                    ctx.V = ((tmp2 ^ tmp3) & (tmp2 ^ tmp4) & 0x80000000U) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto __resume_0x038038f0;
                }
                Scheduler.Cycles += 10;
                // Pops R3-R5, then the return address into R3. Dispatch then follows the same
                // rules as the other routines.
                var r13_84 = ctx.R13;
                var r13_84_tmp = (uint)r13_84;
                ctx.R3 = Memory.Read32(r13_84_tmp);
                ctx.R4 = Memory.Read32(r13_84_tmp + 4);
                ctx.R5 = Memory.Read32(r13_84_tmp + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_84_tmp, 3);
                ctx.R13 = r13_84 + 12;
                var r13_94 = ctx.R13;
                var r13_94_tmp = (uint)r13_94;
                ctx.R3 = Memory.Read32(r13_94_tmp);
                ctx.R13 = r13_94 + 4;
                var r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xFFFFFFFE) == (__saved_r14 & 0xFFFFFFFE))
                    break;
                switch (r3 & 0xFFFFFFFE)
                {
                    case 0x038038f0:
                        goto __resume_0x038038f0;
                    case 0x038038fa:
                        goto __resume_0x038038fa;
                }
                // A target from 0x038038EA to 0x03803907 that is not one of the two labels raises
                // a jump error.
                if ((r3 & 0xFFFFFFFE) - 0x38038eaU < 0x1EU)
                    throw Recomp.JumpError("FUN_038038E8", 0x03803906, r3);
                var r14 = ctx.R14;
                Recomp.IndirectJump(ctx, r3);
                Recomp.TailJump(ctx, r14, __saved_r14 & 0xFFFFFFFE);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        // Original func: FUN_0380390C
        public static void FUN_0380390C(RecompContext ctx)
        {
            var __saved_r14 = ctx.R14;
            Recomp.NoteEntry(0x0380390c);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0380392c)) goto __resume_0x0380392c;
                if (Recomp.TakePendingResume(0x03803932)) goto __resume_0x03803932;
            }
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x0380390c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0380390c);
            // Pushes R3, R4, R5 and R14 as a 16-byte frame.
            var r13_12 = ctx.R13;
            var r13_12_tmp = r13_12 - 16;
            Memory.Write32(r13_12_tmp, ctx.R3);
            Memory.Write32(r13_12_tmp + 4, ctx.R4);
            Memory.Write32(r13_12_tmp + 8, ctx.R5);
            Memory.Write32(r13_12_tmp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_12_tmp, 4);
            ctx.R13 = r13_12 - 16;
            // R5 points at a state word and R4 holds a fixed value. If the word already equals R4,
            // the routine goes straight to the return and does nothing else.
            ctx.R5 = Loads.Word(0x03803938);
            ctx.R4 = Loads.Word(0x0380393c);
            ctx.R2 = Loads.Word(ctx.R5);
            {
                var tmp1 = (uint)(ctx.R2);
                var tmp2 = (uint)(ctx.R4);
                var tmp3 = (uint)(tmp1 - tmp2);
                ctx.N = (tmp3 >> 31) != 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = ((tmp1 ^ tmp2) & (tmp1 ^ tmp3) & 0x80000000U) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto __resume_0x03803932;
            }
            Scheduler.Cycles += 24;
            // Fills four words at a fixed address with 0, a fixed word, 64 and the state word's
            // previous value. R0 points at this block and R1 = 64 when FUN_037FE740 is entered.
            ctx.R0 = Loads.Word(0x03803940);
            ctx.R1 = 0;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = Loads.Word(0x03803944);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R1 = 64;
            // Moving 64 updates N and Z, as a flag-setting move does.
            ctx.N = (ctx.R1 >> 31) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Memory.Write32(ctx.R0 + 12, ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380392d;
            Recomp.PushActiveCall(0x0380392c);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380392c))
                return;
        __resume_0x0380392c:;
            Scheduler.Cycles += 6;
            // Writes R4 to the address in R5, between the calls to FUN_037FE740 and FUN_037FE74C.
            Memory.Write32(ctx.R5, ctx.R4);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803933;
            Recomp.PushActiveCall(0x03803932);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803932))
                return;
        __resume_0x03803932:;
            uint r3;
            while (true)
            {
                Scheduler.Cycles += 10;
                // Pops R3-R5, then the return address into R3.
                var r13_76 = ctx.R13;
                var r13_76_tmp = (uint)r13_76;
                ctx.R3 = Memory.Read32(r13_76_tmp);
                ctx.R4 = Memory.Read32(r13_76_tmp + 4);
                ctx.R5 = Memory.Read32(r13_76_tmp + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_76_tmp, 3);
                ctx.R13 = r13_76 + 12;
                var r13_86 = ctx.R13;
                var r13_86_tmp = (uint)r13_86;
                ctx.R3 = Memory.Read32(r13_86_tmp);
                ctx.R13 = r13_86 + 4;
                r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xFFFFFFFE) == (__saved_r14 & 0xFFFFFFFE))
                    break;
                // Only one local label can be re-entered here. Any other target from 0x0380390E to
                // 0x03803937 raises a jump error.
                if ((r3 & 0xFFFFFFFE) == 0x03803932)
                    goto __resume_0x03803932;
                if ((r3 & 0xFFFFFFFE) - 0x380390eU < 0x2AU)
                    throw Recomp.JumpError("FUN_0380390C", 0x03803936, r3);
                var r14 = ctx.R14;
                Recomp.IndirectJump(ctx, r3);
                Recomp.TailJump(ctx, r14, __saved_r14 & 0xFFFFFFFE);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((r3 & 1U) << 5), 0xFF);
        }

        // Original func: FUN_03803948
        public static void FUN_03803948(RecompContext ctx)
        {
            var __saved_r14 = ctx.R14;
            Recomp.NoteEntry(0x03803948);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03803958)) goto __resume_0x03803958;
                if (Recomp.TakePendingResume(0x03803962)) goto __resume_0x03803962;
            }
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x03803948);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x03803948);
            // Saves only R4 and R14, as an 8-byte frame.
            var r13_8 = ctx.R13;
            var r13_8_tmp = r13_8 - 8;
            Memory.Write32(r13_8_tmp, ctx.R4);
            Memory.Write32(r13_8_tmp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_8_tmp, 2);
            ctx.R13 = r13_8 - 8;
            // R4 points at a state word and R0 holds a fixed value. The update runs only when the
            // word equals that value; otherwise control goes straight to the return.
            ctx.R4 = Loads.Word(0x03803968);
            ctx.R0 = Loads.Word(0x0380396c);
            ctx.R1 = Loads.Word(ctx.R4);
            {
                var tmp1 = (uint)(ctx.R1);
                var tmp2 = (uint)(ctx.R0);
                var tmp3 = (uint)(tmp1 - tmp2);
                ctx.N = (tmp3 >> 31) != 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = ((tmp1 ^ tmp2) & (tmp1 ^ tmp3) & 0x80000000U) != 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto __resume_0x03803962;
            }
            // On entry to FUN_037FE740, R0 and R1 both hold the matched value.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803959;
            Recomp.PushActiveCall(0x03803958);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803958))
                return;
        __resume_0x03803958:;
            Scheduler.Cycles += 14;
            // Copies the word at offset 12 of the block named by a fixed word into the state word
            // at R4, before the call to FUN_037FE74C.
            ctx.R1 = Loads.Word(0x03803970);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803963;
            Recomp.PushActiveCall(0x03803962);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803962))
                return;
        __resume_0x03803962:;
            uint r3;
            while (true)
            {
                Scheduler.Cycles += 10;
                // Pops R4, then pops the return address into R3, one word at a time.
                var r13_48 = ctx.R13;
                var r13_48_tmp = (uint)r13_48;
                ctx.R4 = Memory.Read32(r13_48_tmp);
                ctx.R13 = r13_48 + 4;
                var r13_58 = ctx.R13;
                var r13_58_tmp = (uint)r13_58;
                ctx.R3 = Memory.Read32(r13_58_tmp);
                ctx.R13 = r13_58 + 4;
                r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xFFFFFFFE) == (__saved_r14 & 0xFFFFFFFE))
                    break;
                if ((r3 & 0xFFFFFFFE) == 0x03803962)
                    goto __resume_0x03803962;
                // Apart from the one local label, any target from 0x0380394A to 0x03803967 raises
                // a jump error.
                if ((r3 & 0xFFFFFFFE) - 0x380394aU < 0x1EU)
                    throw Recomp.JumpError("FUN_03803948", 0x03803966, r3);
                var r14 = ctx.R14;
                Recomp.IndirectJump(ctx, r3);
                Recomp.TailJump(ctx, r14, __saved_r14 & 0xFFFFFFFE);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((r3 & 1U) << 5), 0xFF);
        }
    }
}
