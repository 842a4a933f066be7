/*
 * These routines step guest code held in a RecompContext. Each one updates registers and the
 * N/Z/C/V flags in ctx, reads literal words through Loads and guest memory through Memory, and
 * adds cycle costs to Scheduler.Cycles, calling HandleEvents once the count reaches
 * Scheduler.NextEvent. A call sets R14 to the return address with bit 0 set and sits between
 * PushActiveCall and PopActiveCall; while IsUnwinding, the routine returns unless TryResumeAt
 * claims that address. FUN_03804D1C pushes a six-word frame that FUN_03804CEE or FUN_03804D6A
 * later pops. FUN_03804D6A and static_1_03804D64 hand control back and forth until FUN_037FEC48
 * returns zero.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_1_03804C56(RecompContext ctx)
        {
            NoteEntry(0x03804c56);
            // The epilogue compares the popped return word against this value with bit 0 cleared,
            // so a return in either instruction state still matches.
            uint returnAddr = ctx.R14 & ~1u;
            // On re-entry after an unwind, TakePendingResume takes the saved resume point, and
            // control jumps to the label just after the matching call. The cycle charge and block
            // note below are then skipped.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x03804c60)) goto resume_1;
                if (TakePendingResume(0x03804c6e)) goto resume_2;
                if (TakePendingResume(0x03804c72)) goto resume_3;
                if (TakePendingResume(0x03804c90)) goto resume_4;
                if (TakePendingResume(0x03804c94)) goto resume_5;
                if (TakePendingResume(0x03804cb2)) goto resume_6;
                if (TakePendingResume(0x03804cc8)) goto resume_7;
                if (TakePendingResume(0x03804cce)) goto resume_8;
                if (TakePendingResume(0x03804cd4)) goto resume_9;
                if (TakePendingResume(0x03804cde)) goto resume_10;
                if (TakePendingResume(0x03804ce0)) goto resume_11;
            }
            Scheduler.Cycles += 4L;
            NoteBlock(ctx, 0x03804c56);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03804c56);
            // Compares R5 with zero. If R5 is zero, the routine goes straight to the epilogue,
            // touches nothing through R4 or R5, and calls nothing else.
            uint tmp = unchecked(ctx.R5);
            uint tmp2 = unchecked((uint)0);
            uint tmp3 = unchecked(tmp - tmp2);
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp >= tmp2;
            ctx.V = (int)((tmp ^ tmp2) & (tmp ^ tmp3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.FUN_03804CEE(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = Loads.Word(0x03804cf8);
            Scheduler.Cycles += 4L;
            // The value is the address after the call with bit 0 set. A return through this link
            // value therefore carries the state bit that the epilogues copy into CPSR bit 5.
            ctx.R14 = (uint)0x03804c61;
            PushActiveCall(0x03804c60);
            Funcs.FUN_03804994(ctx);
            PopActiveCall();
            // If the callee is still unwinding and this frame is not the resume target, the
            // routine returns at once so the unwind keeps going outward.
            if (IsUnwinding && !TryResumeAt(0x03804c60)) return;
            resume_1:
            Scheduler.Cycles += 8L;
            // R6 = R0 & 0x80. For example, R0 = 0x81 gives R6 = 0x80, which is nonzero: the
            // routine jumps to resume_3 and skips FUN_038049A0. R6 is kept until resume_9, where a
            // nonzero value ends the routine without calling FUN_03804D10.
            ctx.R1 = (uint)0x80;
            uint tmp4 = unchecked(ctx.R0);
            uint tmp5 = unchecked((uint)0);
            uint tmp6 = unchecked(tmp4 + tmp5);
            ctx.C = tmp6 < tmp4;
            ctx.V = (int)((tmp4 ^ tmp6) & (tmp5 ^ tmp6)) < 0;
            ctx.R6 = tmp6;
            uint tmp7 = unchecked(ctx.R6 & ctx.R1);
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0;
            ctx.R6 = tmp7;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto resume_3;
            }
            Scheduler.Cycles += 8L;
            // The halfword at R4 goes in R0 to FUN_038049A0. A nonzero result branches to
            // resume_11, which makes only one FUN_03801330 call and then runs the epilogue.
            ctx.R0 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804c6f;
            PushActiveCall(0x03804c6e);
            Funcs.FUN_038049A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804c6e)) return;
            resume_2:
            Scheduler.Cycles += 4L;
            uint tmp8 = unchecked(ctx.R0);
            uint tmp9 = unchecked((uint)0);
            uint tmp10 = unchecked(tmp8 - tmp9);
            ctx.Z = tmp10 == 0;
            ctx.C = tmp8 >= tmp9;
            ctx.V = (int)((tmp8 ^ tmp9) & (tmp8 ^ tmp10)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto resume_11;
            }
            resume_3:
            Scheduler.Cycles += 12L;
            // Compares the word at R5 with the word at R5+4. If they differ, control goes to
            // resume_5, and R1 keeps the word at R5 for the bit test and index there.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = Loads.Word((uint)((int)ctx.R5 + 4));
            uint tmp11 = unchecked(ctx.R1);
            uint tmp12 = unchecked(ctx.R0);
            uint tmp13 = unchecked(tmp11 - tmp12);
            ctx.Z = tmp13 == 0;
            ctx.C = tmp11 >= tmp12;
            ctx.V = (int)((tmp11 ^ tmp12) & (tmp11 ^ tmp13)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto resume_5;
            }
            // Equal words take this path. It writes zero to R4+4, writes a zero halfword to the
            // address held in literal 0x03804cfc, and stores R5 at [R13]. It then calls
            // FUN_03801330 with R2 = 0 and R1 = word at R5+8.
            Scheduler.Cycles += 30L;
            ctx.R7 = (uint)0;
            ctx.R0 = Loads.Word(0x03804cfc);
            Memory.Write32((uint)((int)ctx.R4 + 4), ctx.R7);
            Memory.Write16(ctx.R0, unchecked((ushort)ctx.R7));
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R0 = Loads.Word(0x03804d04);
            ctx.R1 = Loads.Word((uint)((int)ctx.R5 + 8));
            ctx.R3 = Loads.Word(0x03804d08);
            uint tmp14 = unchecked((uint)0);
            ctx.N = (int)tmp14 < 0;
            ctx.Z = tmp14 == 0;
            ctx.R2 = tmp14;
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804c91;
            PushActiveCall(0x03804c90);
            Funcs.FUN_03801330(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804c90)) return;
            resume_4:
            Scheduler.Cycles += 4L;
            // Stores R7 into the word at R5. R7 was set to zero before the call, then control goes
            // to the R6 test at resume_9.
            Memory.Write32(ctx.R5, ctx.R7);
            Scheduler.Cycles += 4L;
            goto resume_9;
            resume_5:
            Scheduler.Cycles += 10L;
            ctx.R0 = (uint)1;
            uint tmp15 = unchecked(ctx.R0 & ctx.R1);
            ctx.Z = tmp15 == 0;
            ctx.R0 = Loads.Word(0x03804cfc);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 28L;
                ctx.R2 = (uint)0;
                Memory.Write32((uint)((int)ctx.R4 + 4), ctx.R2);
                Memory.Write16(ctx.R0, unchecked((ushort)ctx.R2));
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = Loads.Word(0x03804d04);
                // The shift right then left clears bit 0 and scales to a word offset. For example,
                // R1 = 5 gives 8, so the load below reads R5+8+36 = R5+44.
                ctx.R1 = unchecked(ctx.R1 >> 1);
                ctx.R1 = unchecked(ctx.R1 << 2);
                uint tmp16 = unchecked(ctx.R5);
                uint tmp17 = unchecked(ctx.R1);
                uint tmp18 = unchecked(tmp16 + tmp17);
                ctx.N = (int)tmp18 < 0;
                ctx.Z = tmp18 == 0;
                ctx.C = tmp18 < tmp16;
                ctx.V = (int)((tmp16 ^ tmp18) & (tmp17 ^ tmp18)) < 0;
                ctx.R1 = tmp18;
                ctx.R1 = Loads.Word((uint)((int)ctx.R1 + 36));
                Scheduler.Cycles += 4L;
                // Joins resume_7 with R1 and R2 already set, which skips the even-path setup.
                goto resume_7;
            }
            resume_6:
            Scheduler.Cycles += 28L;
            ctx.R1 = (uint)2;
            Memory.Write32((uint)((int)ctx.R4 + 4), ctx.R1);
            Memory.Write16(ctx.R0, unchecked((ushort)ctx.R1));
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = Loads.Word(0x03804d04);
            // Same indexing as the odd path, with base 12. For example, R1 = 4 gives offset 8, so
            // the load reads R5+20.
            ctx.R1 = unchecked(ctx.R1 >> 1);
            ctx.R1 = unchecked(ctx.R1 << 2);
            uint tmp19 = unchecked(ctx.R5);
            uint tmp20 = unchecked(ctx.R1);
            uint tmp21 = unchecked(tmp19 + tmp20);
            ctx.C = tmp21 < tmp19;
            ctx.V = (int)((tmp19 ^ tmp21) & (tmp20 ^ tmp21)) < 0;
            ctx.R1 = tmp21;
            ctx.R1 = Loads.Word((uint)((int)ctx.R1 + 12));
            uint tmp22 = unchecked((uint)0);
            ctx.N = (int)tmp22 < 0;
            ctx.Z = tmp22 == 0;
            ctx.R2 = tmp22;
            // Both branches meet here. They load R3 from literal 0x03804d08, call FUN_03801330,
            // and then add one to the word at R5. The next entry therefore uses the next table
            // slot and flips the parity.
            resume_7:
            Scheduler.Cycles += 8L;
            ctx.R3 = Loads.Word(0x03804d08);
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804ccf;
            PushActiveCall(0x03804cce);
            Funcs.FUN_03801330(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804cce)) return;
            resume_8:
            Scheduler.Cycles += 8L;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R0 = unchecked(ctx.R0 + 1);
            Memory.Write32(ctx.R5, ctx.R0);
            resume_9:
            Scheduler.Cycles += 4L;
            // R6 still holds R0 & 0x80 from before. A nonzero value ends through the epilogue at
            // once; zero first passes the halfword at R4 to FUN_03804D10.
            uint tmp23 = unchecked(ctx.R6);
            uint tmp24 = unchecked((uint)0);
            uint tmp25 = unchecked(tmp23 - tmp24);
            ctx.N = (int)tmp25 < 0;
            ctx.Z = tmp25 == 0;
            ctx.C = tmp23 >= tmp24;
            ctx.V = (int)((tmp23 ^ tmp24) & (tmp23 ^ tmp25)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.FUN_03804CEE(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804cdf;
            PushActiveCall(0x03804cde);
            Funcs.FUN_03804D10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804cde)) return;
            resume_10:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            uint finalLr = unchecked(ctx.R14);
            Funcs.FUN_03804CEE(ctx);
            TailJump(ctx, finalLr, returnAddr);
            return;
            resume_11:
            Scheduler.Cycles += 20L;
            // Loads R0, R1 and R3 from literals, clears R2, and stores R5 at [R13] before the
            // FUN_03801330 call.
            ctx.R0 = Loads.Word(0x03804d04);
            ctx.R1 = Loads.Word(0x03804d0c);
            ctx.R3 = Loads.Word(0x03804d08);
            uint tmp26 = unchecked((uint)0);
            ctx.N = (int)tmp26 < 0;
            ctx.Z = tmp26 == 0;
            ctx.R2 = tmp26;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804cef;
            PushActiveCall(0x03804cee);
            Funcs.FUN_03801330(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804cee)) return;
            // Falls into the epilogue, which pops the frame and returns through the saved word.
            Funcs.FUN_03804CEE(ctx);
        }
        public static void FUN_03804CEE(RecompContext ctx)
        {
            NoteEntry(0x03804cee);
            uint returnAddr = ctx.R14 & ~1u;
            // Pops five words from R13 into R3–R7, then pops one more word into R3 as the return
            // target. Each pop is 24 bytes in all, which matches the six-word frame FUN_03804D1C
            // pushes.
            Scheduler.Cycles += 10L;
            NoteBlock(ctx, 0x03804cee);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03804cee);
            uint tmp = unchecked(ctx.R13);
            uint tmp2 = unchecked(tmp);
            ctx.R3 = Memory.Read32(tmp2);
            ctx.R4 = Memory.Read32(tmp2 + 4u);
            ctx.R5 = Memory.Read32(tmp2 + 8u);
            ctx.R6 = Memory.Read32(tmp2 + 12u);
            ctx.R7 = Memory.Read32(tmp2 + 16u);
            // Takes back the CPUTiming.SequentialSaving credit for the five-word burst read. The
            // flat charge above is reduced by that amount.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 5);
            ctx.R13 = unchecked(tmp + 20);
            uint tmp3 = unchecked(ctx.R13);
            uint tmp4 = unchecked(tmp3);
            ctx.R3 = Memory.Read32(tmp4);
            ctx.R13 = unchecked(tmp3 + 4);
            uint tmp5 = unchecked(ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp5, (tmp5 & 1) != 0);
            // A target equal to the caller's return address is a plain return. Any other target
            // goes through IndirectJump, and TailJump then settles the return against returnAddr.
            if ((tmp5 & ~1u) != returnAddr)
            {
                // The subtraction is unsigned, so targets below 0x03804cf0 wrap to large values.
                // Only 0x03804cf0–0x03804cf3 pass the test and throw JumpError.
                if ((tmp5 & ~1u) - 0x03804cf0u < 4u)
                    throw JumpError("FUN_03804CEE", 0x03804cf2u, tmp5);
                uint tailLr = unchecked(ctx.R14);
                IndirectJump(ctx, tmp5);
                TailJump(ctx, tailLr, returnAddr);
            }
            // Sets CPSR bit 5 (0x20) from bit 0 of R14 and leaves the other bits as they were.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        public static void FUN_03804D10(RecompContext ctx)
        {
            NoteEntry(0x03804d10);
            uint returnAddr = ctx.R14 & ~1u;
            // Resuming at 0x03804d14 skips the entry charge and event check and goes straight to
            // the load loop.
            if (!HasPendingResume || !TakePendingResume(0x03804d14))
            {
                Scheduler.Cycles += 2L;
                NoteBlock(ctx, 0x03804d10);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x03804d10);
                Scheduler.Cycles += 4L;
            }
            while (true)
            {
                Scheduler.Cycles += 4L;
                // The jump target comes from the literal word at 0x03804d18 on every pass.
                uint tmp = Loads.Word(0x03804d18);
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, false);
                if ((tmp & ~1u) != returnAddr)
                {
                    // A target of 0x03804d14 is this routine's own loop point, so continue repeats
                    // the load and its cycle charge instead of jumping.
                    if ((tmp & ~1u) == 0x03804d14u)
                        continue;
                    // Targets from 0x03804d12 to 0x03804d17 throw JumpError, apart from
                    // 0x03804d14, which is handled above.
                    if ((tmp & ~1u) - 0x03804d12u < 6u)
                        throw JumpError("FUN_03804D10", 0x03804d14u, tmp);
                    uint tailLr = unchecked(ctx.R14);
                    IndirectJump(ctx, tmp);
                    TailJump(ctx, tailLr, returnAddr);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        public static void FUN_03804D1C(RecompContext ctx)
        {
            NoteEntry(0x03804d1c);
            uint returnAddr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x03804d34)) goto resume_1;
                if (TakePendingResume(0x03804d54)) goto resume_2;
            }
            Scheduler.Cycles += 18L;
            NoteBlock(ctx, 0x03804d1c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03804d1c);
            // Pushes R3–R7 and R14 into 24 bytes below R13. FUN_03804D6A and FUN_03804CEE pop
            // exactly this layout.
            uint tmp = unchecked(ctx.R13);
            uint tmp2 = unchecked(tmp - 24);
            Memory.Write32(tmp2, ctx.R3);
            Memory.Write32(tmp2 + 4u, ctx.R4);
            Memory.Write32(tmp2 + 8u, ctx.R5);
            Memory.Write32(tmp2 + 12u, ctx.R6);
            Memory.Write32(tmp2 + 16u, ctx.R7);
            Memory.Write32(tmp2 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 6);
            ctx.R13 = unchecked(tmp - 24);
            // R2 points to a record whose word at +4 is compared with 0xFFFFFFFF. R1 is zero
            // inverted to give that value.
            ctx.R2 = Loads.Word(0x03804d80);
            ctx.R1 = unchecked((uint)0);
            ctx.R0 = Loads.Word(ctx.R2 + 4u);
            ctx.R1 = unchecked((uint)~ctx.R1);
            uint tmp3 = unchecked(ctx.R0 - ctx.R1);
            ctx.Z = tmp3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                // When the word at R2+4 is 0xFFFFFFFF, it becomes the word found through literal
                // 0x03804d84 plus 10, and the routine leaves through static_1_03804D78. For
                // example, 40 stores 50.
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Word(0x03804d84);
                ctx.R0 = Loads.Word(ctx.R0);
                uint tmp4 = unchecked(ctx.R0);
                uint tmp5 = unchecked((uint)10);
                uint tmp6 = unchecked(tmp4 + tmp5);
                ctx.N = (int)tmp6 < 0;
                ctx.Z = tmp6 == 0;
                ctx.C = tmp6 < tmp4;
                ctx.V = (int)((tmp4 ^ tmp6) & (tmp5 ^ tmp6)) < 0;
                ctx.R0 = tmp6;
                Memory.Write32(ctx.R2 + 4u, ctx.R0);
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.static_1_03804D78(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            resume_1:
            Scheduler.Cycles += 12L;
            // R4 points to a second record. A nonzero word at R4+16 or at R4+12 leaves early
            // through static_1_03804D78.
            ctx.R4 = Loads.Word(0x03804d88);
            ctx.R1 = Loads.Word(ctx.R4 + 16u);
            uint tmp7 = unchecked(ctx.R1);
            uint tmp8 = unchecked((uint)0);
            uint tmp9 = unchecked(tmp7 - tmp8);
            ctx.N = (int)tmp9 < 0;
            ctx.Z = tmp9 == 0;
            ctx.C = tmp7 >= tmp8;
            ctx.V = (int)((tmp7 ^ tmp8) & (tmp7 ^ tmp9)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.static_1_03804D78(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 8L;
            ctx.R1 = Loads.Word(ctx.R4 + 12u);
            uint tmp10 = unchecked(ctx.R1);
            uint tmp11 = unchecked((uint)0);
            uint tmp12 = unchecked(tmp10 - tmp11);
            ctx.N = (int)tmp12 < 0;
            ctx.Z = tmp12 == 0;
            ctx.C = tmp10 >= tmp11;
            ctx.V = (int)((tmp10 ^ tmp11) & (tmp10 ^ tmp12)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.static_1_03804D78(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 12L;
            // Unsigned compare of the word through R3 against R0, the value at R2+4. C clear means
            // it is below, so the routine leaves. For example, 50 against 55 leaves, while 50
            // against 45 goes on.
            ctx.R3 = Loads.Word(0x03804d84);
            ctx.R1 = Loads.Word(ctx.R3);
            uint tmp13 = unchecked(ctx.R1);
            uint tmp14 = unchecked(ctx.R0);
            uint tmp15 = unchecked(tmp13 - tmp14);
            ctx.N = (int)tmp15 < 0;
            ctx.Z = tmp15 == 0;
            ctx.C = tmp13 >= tmp14;
            ctx.V = (int)((tmp13 ^ tmp14) & (tmp13 ^ tmp15)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.static_1_03804D78(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 12L;
            // Rewrites R2+4 as the current word plus 10, which sets a new threshold for the
            // compare above. For example, 50 stores 60.
            ctx.R0 = Loads.Word(ctx.R3);
            uint tmp16 = unchecked(ctx.R0);
            uint tmp17 = unchecked((uint)10);
            uint tmp18 = unchecked(tmp16 + tmp17);
            ctx.N = (int)tmp18 < 0;
            ctx.Z = tmp18 == 0;
            ctx.C = tmp18 < tmp16;
            ctx.V = (int)((tmp16 ^ tmp18) & (tmp17 ^ tmp18)) < 0;
            ctx.R0 = tmp18;
            Memory.Write32(ctx.R2 + 4u, ctx.R0);
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804d55;
            PushActiveCall(0x03804d54);
            Funcs.FUN_0380481C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804d54)) return;
            resume_2:
            Scheduler.Cycles += 6L;
            // Stores FUN_0380481C's R0 into R4+12 whether or not it is zero. A zero result leaves
            // through static_1_03804D78.
            Memory.Write32(ctx.R4 + 12u, ctx.R0);
            uint tmp19 = unchecked(ctx.R0);
            uint tmp20 = unchecked((uint)0);
            uint tmp21 = unchecked(tmp19 - tmp20);
            ctx.N = (int)tmp21 < 0;
            ctx.Z = tmp21 == 0;
            ctx.C = tmp19 >= tmp20;
            ctx.V = (int)((tmp19 ^ tmp20) & (tmp19 ^ tmp21)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.static_1_03804D78(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 10L;
            // Sets the registers that FUN_03804D6A passes on. R4 and R6 become its first two
            // arguments (13 and 17), R7 the third (0), and R5 (100) is the argument
            // static_1_03804D64 passes.
            ctx.R5 = (uint)100;
            ctx.R4 = (uint)13;
            ctx.R6 = (uint)17;
            uint tmp22 = unchecked((uint)0);
            ctx.N = (int)tmp22 < 0;
            ctx.Z = tmp22 == 0;
            ctx.R7 = tmp22;
            Scheduler.Cycles += 4L;
            uint finalLr = unchecked(ctx.R14);
            Funcs.FUN_03804D6A(ctx);
            TailJump(ctx, finalLr, returnAddr);
        }
        public static void static_1_03804D64(RecompContext ctx)
        {
            NoteEntry(0x03804d64);
            Scheduler.Cycles += 6L;
            NoteBlock(ctx, 0x03804d64);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03804d64);
            // R0 = R5 for FUN_03804D8C's argument, then falls into FUN_03804D6A to try again.
            uint tmp = unchecked(ctx.R5);
            uint tmp2 = unchecked((uint)0);
            uint tmp3 = unchecked(tmp + tmp2);
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp3 < tmp;
            ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
            ctx.R0 = tmp3;
            Scheduler.Cycles += 4L;
            ctx.R14 = (uint)0x03804d6b;
            PushActiveCall(0x03804d6a);
            Funcs.FUN_03803D8C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804d6a)) return;
            Funcs.FUN_03804D6A(ctx);
        }
        public static void FUN_03804D6A(RecompContext ctx)
        {
            NoteEntry(0x03804d6a);
            uint returnAddr = ctx.R14 & ~1u;
            // Resuming at 0x03804d74 skips the call setup and tests the R0 the callee left.
            if (!HasPendingResume || !TakePendingResume(0x03804d74))
            {
                Scheduler.Cycles += 10L;
                NoteBlock(ctx, 0x03804d6a);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x03804d6a);
                // Calls FUN_037FEC48 with R0 = R4, R1 = R6 and R2 = R7 as they stand on entry.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R6;
                uint tmp = unchecked(ctx.R7);
                uint tmp2 = unchecked((uint)0);
                uint tmp3 = unchecked(tmp + tmp2);
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
                ctx.R2 = tmp3;
                Scheduler.Cycles += 4L;
                ctx.R14 = (uint)0x03804d75;
                PushActiveCall(0x03804d74);
                Funcs.FUN_037FEC48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804d74)) return;
            }
            Scheduler.Cycles += 4L;
            uint tmp4 = unchecked(ctx.R0);
            uint tmp5 = unchecked((uint)0);
            uint tmp6 = unchecked(tmp4 - tmp5);
            ctx.N = (int)tmp6 < 0;
            ctx.Z = tmp6 == 0;
            ctx.C = tmp4 >= tmp5;
            ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ tmp6)) < 0;
            // A nonzero result goes to static_1_03804D64, which calls FUN_03803D8C with R5 and
            // comes back here. Only a zero result reaches the epilogue.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint tailLr = unchecked(ctx.R14);
                Funcs.static_1_03804D64(ctx);
                TailJump(ctx, tailLr, returnAddr);
                return;
            }
            Scheduler.Cycles += 10L;
            // Same pop as FUN_03804CEE: five words into R3–R7, then the saved return word into R3,
            // with R13 advanced by 24 bytes in all.
            uint tmp7 = unchecked(ctx.R13);
            uint tmp8 = unchecked(tmp7);
            ctx.R3 = Memory.Read32(tmp8);
            ctx.R4 = Memory.Read32(tmp8 + 4u);
            ctx.R5 = Memory.Read32(tmp8 + 8u);
            ctx.R6 = Memory.Read32(tmp8 + 12u);
            ctx.R7 = Memory.Read32(tmp8 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp8, 5);
            ctx.R13 = unchecked(tmp7 + 20);
            uint tmp9 = unchecked(ctx.R13);
            uint tmp10 = unchecked(tmp9);
            ctx.R3 = Memory.Read32(tmp10);
            ctx.R13 = unchecked(tmp9 + 4);
            uint tmp11 = unchecked(ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp11, (tmp11 & 1) != 0);
            if ((tmp11 & ~1u) != returnAddr)
            {
                // Targets from 0x03804d6c to 0x03804d7d throw JumpError. Other mismatched targets
                // go through IndirectJump.
                if ((tmp11 & ~1u) - 0x03804d6cu <= 0x11u)
                    throw JumpError("FUN_03804D6A", 0x03804d7cu, tmp11);
                uint tailLr = unchecked(ctx.R14);
                IndirectJump(ctx, tmp11);
                TailJump(ctx, tailLr, returnAddr);
            }
            // Unlike FUN_03804CEE, this one takes CPSR bit 5 from bit 0 of the popped target
            // rather than from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp11 & 1u) << 5), 0xFF);
        }
    }
}
