/*
 * Runs FUN_020BC620 as a sequence of register steps over ctx. Memory goes through
 * NTRModern.ARM9.Memory and LibRecomp.ARM9.Loads, and every step charges its cost to
 * NTRModern.ARM9.Scheduler.Cycles. The object pointer arrives in R0 and is kept in R5. Two words
 * read at 35244576 are divided by 4096 and turned into two values through FUN_020185E8. Those
 * values, or a scaled 8-byte table entry, go to FUN_02058BAC when flags and fields allow. A
 * guarded 2-by-2 loop may call FUN_02073324, FUN_020BC840, FUN_020BC86C and FUN_020BD860. Counters
 * at object offsets 0x800, 0x804 and 0x808 are then stepped. Labels L_0 to L_28 let the runtime
 * resume mid-body, and each call is wrapped in PushActiveCall, PopActiveCall and an unwinding
 * check.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object pointer and R14 the return address. R4 to R7 and R14 are
        /// saved in a 20-byte frame and restored at exit, with 68 more bytes of locals below them.
        /// R13 must therefore have 88 writable bytes beneath it. On the normal exit R0 is 1.
        /// </summary>
        public static void FUN_020BC620(LibRecomp.RecompContext ctx)
        {
            // Reports entry at 0x020BC620 to the runtime before the resume check and any cycle
            // charges.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020BC620U);
            // Return address with bit 0 cleared. At exit the popped address is compared against it
            // to tell a plain return to the caller from any other jump.
            uint funcBit = (ctx.R14 & 0xFFFFFFFEU);
            // When a resume is pending, each label's address is offered in turn to
            // TakePendingResume, and the first one accepted jumps straight to that label. Each of
            // L_0 to L_28 has exactly one key. The keys are label positions in decimal: 34326070
            // is 0x020BC636, the same target the branch to L_0 charges. Entering this way skips
            // the prologue, so the stack frame and R4 to R7 must already be as they were when the
            // body was left.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326070U))
                    goto L_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326072U))
                    goto L_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326090U))
                    goto L_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326092U))
                    goto L_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326104U))
                    goto L_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326124U))
                    goto L_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326148U))
                    goto L_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326158U))
                    goto L_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326170U))
                    goto L_8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326206U))
                    goto L_9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326208U))
                    goto L_10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326222U))
                    goto L_11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326224U))
                    goto L_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326230U))
                    goto L_13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326238U))
                    goto L_14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326242U))
                    goto L_15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326246U))
                    goto L_16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326294U))
                    goto L_17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326302U))
                    goto L_18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326322U))
                    goto L_19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326334U))
                    goto L_20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326352U))
                    goto L_21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326370U))
                    goto L_22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326372U))
                    goto L_23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326396U))
                    goto L_24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326454U))
                    goto L_25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326482U))
                    goto L_26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326506U))
                    goto L_27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34326520U))
                    goto L_28;
            }
            // Charges fetch cycles for the first seven instructions of the block starting at
            // 0x020BC620.
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC620U, 7, true);
            // 34326048 is 0x020BC620, so the block is noted under the function's own address.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34326048U);
            // Pending scheduler events run before the prologue touches the stack, once Cycles has
            // reached NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020BC620U);
            }
            // The five registers are written to ascending addresses below the old SP. R4 goes at
            // the lowest address and R14 at the highest, matching the pop order at exit.
            uint old_sp = (uint)ctx.R13;
            uint new_sp = (uint)(old_sp - 4U * 5);
            NTRModern.ARM9.Memory.Write32((uint)new_sp, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(new_sp + 4U), (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(new_sp + 8U), (uint)ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(new_sp + 12U), (uint)ctx.R7);
            NTRModern.ARM9.Memory.Write32((uint)(new_sp + 16U), (uint)ctx.R14);
            // After the five-word store, the SequentialSaving amount for those consecutive words
            // is taken back off Cycles.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(new_sp, 5, true);
            // SP is moved only after all five stores, so each store above is addressed from new_sp
            // rather than from R13.
            ctx.R13 = (uint)(old_sp - 4U * 5);
            // Reserves 68 bytes of locals. Slots at offsets 0 to 40 hold pointers, indices and
            // saved results. Offset 44 starts a buffer that FUN_0205EE98 receives, and the word at
            // offset 64 is checked after that call.
            ctx.R13 = (uint)(ctx.R13 - 68U);
            // Charges a literal-pool word read for the constant loaded into R2 on the next line.
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC800U);
            // Base address; the words at base+0 and base+8 are each scaled down below.
            ctx.R2 = 35244576U;
            // R5 keeps the incoming pointer for the whole body. R0 is reused at once, and every
            // object field access below goes through R5.
            ctx.R5 = (uint)ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0U);
            {
                // Compare with zero. Only N and V are set because the branch tests N==V, which
                // means signed greater-or-equal.
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // A non-negative word goes to L_0 for a plain arithmetic shift; a negative one takes
            // the three steps below.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC636U, true);
                goto L_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC620U, 4, true);
            // Negate, shift, negate makes a negative value round toward zero. For example, -5000
            // becomes 5000, then 1, then -1, whereas -5000 >> 12 alone would give -2.
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> (int)12);
            ctx.R1 = 0U - ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC638U, true);
            goto L_1;
        L_0:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC620U, 1, true);
            // Non-negative case: the arithmetic shift alone divides by 4096, e.g. 8192 gives 2.
            ctx.R1 = (uint)((int)ctx.R0 >> (int)12);
        L_1:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC620U, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC640U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC804U);
            // Adds 334 (0x14E) to the scaled first word, e.g. 2 becomes 336. The sum is the value
            // later multiplied by 240.
            ctx.R0 = (uint)(0x14E+ 0U);
            ctx.R1 = (uint)(ctx.R1 + ctx.R0);
            // The second word, at base+8, is scaled the same way into R4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8U + 0U);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // Same signed greater-or-equal test as before, now for the word at base+8.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC64AU, true);
                goto L_2;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC640U, 4, true);
            // Negative case: R4 = 0 - ((-word) >> 12), so it rounds toward zero as above.
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> (int)12);
            {
                uint lhs = 0U;
                uint rhs = (uint)ctx.R0;
                uint res = (uint)(lhs - rhs);
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R4 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC64CU, true);
            goto L_3;
        L_2:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC640U, 1, true);
            {
                // Non-negative case: R4 is the word shifted right by 12. C takes bit 11, the last
                // bit shifted out.
                uint shift = (uint)12U;
                uint value = ((uint)((int)ctx.R0 >> (int)shift));
                ctx.C = (ctx.R0& (1U<<(int)(12U - 1U))) != 0;
                ctx.R4 = (uint)value;
            }
        L_3:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC640U, 6, true);
            // First argument for FUN_020185E8 is R1 times 240, e.g. 336 * 240 = 80640.
            ctx.R0 = (uint)(0xF0+ 0U);
            {
                uint res = (uint)(ctx.R1 * ctx.R0);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC808U);
            // 669 (0x29D) is passed in R1 and also parked in slot 16. The next block reads it back
            // from the stack because R1 is not relied on across the call.
            ctx.R1 = (uint)(0x29D+ 0U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 16U + 0U), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8U, false);
            // R14 is the call-site key plus one. The low bit marks the return state that exit code
            // copies into CPSR bit 5.
            ctx.R14 = 34326105U;
            // The call site is pushed around the call. If the runtime is unwinding afterwards and
            // TryResumeAt refuses this site, the method returns at once with its frame still on
            // the stack.
            LibRecomp.ARM9.Recomp.PushActiveCall(34326104U);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326104U)) { return; }
        L_4:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC640U, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC660U, 6, true);
            // Reloads 669 from slot 16 and subtracts 209 (0xD1), giving 460 as the second call's
            // R1.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16U + 0U);
            // Adds 230 (0xE6) to the scaled second word.
            ctx.R4 = (uint)(ctx.R4 + 0xE6U);
            // R6 keeps the first FUN_020185E8 result. L_13 and the loop setup at L_16 read it from
            // there.
            ctx.R6 = (uint)ctx.R0;
            ctx.R1 = (uint)(ctx.R1 - 0xD1U);
            // 168 is the multiplier for the second call. At L_7 it has 170 subtracted, becoming -2
            // for a comparison.
            ctx.R7 = (uint)(0xA8+ 0U);
            {
                // Copies R4 into R0 via an add of zero, setting flags as the add does.
                uint lhs = (uint)ctx.R4;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs + rhs);
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = (uint)res;
            }
            {
                // Second call's R0 is 168 times the adjusted value, e.g. 40 + 230 = 270 gives
                // 45360.
                uint res = (uint)(ctx.R7 * ctx.R0);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = (uint)res;
            }
            // Slot 16 is overwritten with 460, the same value R1 carries into the second call.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 16U + 0U), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8U, false);
            ctx.R14 = 34326125U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326124U);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326124U)) { return; }
        L_5:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC660U, 6, true);
            {
                // R4 now keeps the second FUN_020185E8 result for use at L_13 and L_16.
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs + rhs);
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R4 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC80CU);
            // Reads the word at 35298056+4. Shifting left by 31 and then arithmetically right by
            // 31 turns bit 0 into 0 or 0xFFFFFFFF.
            ctx.R0 = 35298056U;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4U);
            ctx.R0 = (uint)(ctx.R0 << (int)31);
            {
                uint value = (uint)((int)ctx.R0 >> (int)31);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = (ctx.R0 & 0x40000000U) != 0;
                ctx.R0 = (uint)value;
            }
            // If bit 0 is set, everything up to L_15 is skipped, including the FUN_02058BAC call.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6E2U, true);
                goto L_15;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC660U, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC810U);
            ctx.R0 = (uint)(0x7F8+ 0U);
            // Reads the object field at offset 0x7F8. A zero field also skips to L_15; otherwise
            // the field is passed to FUN_020620FC.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6E2U, true);
                goto L_15;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC680U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020620FCU, true);
            ctx.R14 = 34326149U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326148U);
            FUN_020620FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326148U)) { return; }
        L_6:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC680U, 5, true);
            {
                // R1 takes the FUN_020620FC result as the second argument of FUN_0205EE98.
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = (uint)res;
            }
            // R0 points at the 24-byte buffer at SP+44. The same pointer is stored in slot 0 so it
            // can be replaced by 0 after the call.
            ctx.R0 = (uint)(ctx.R13 + 44U + 0U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0U + 0U), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205EE98U, true);
            ctx.R14 = 34326159U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326158U);
            FUN_0205EE98(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326158U)) { return; }
        L_7:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC680U, 4, true);
            // Word at SP+64, which is offset 20 inside the buffer the call just received.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64U + 0U);
            // R7 goes from 168 to 168 - 170 = 0xFFFFFFFE, i.e. -2 as a signed value.
            ctx.R7 = (uint)(ctx.R7 - 0xAAU);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)ctx.R7;
                uint res = (uint)(lhs - rhs);
                ctx.Z = res == 0;
            }
            // When that buffer word equals -2, slot 0 is cleared to 0. Otherwise it keeps the
            // buffer pointer.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC69AU, true);
                goto L_8;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC680U, 2, true);
            ctx.R0 = (uint)(0x0U+ 0U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0U + 0U), ctx.R0);
        L_8:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC680U, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6A0U, 1, true);
            // Reads byte 15 through the pointer kept in slot 0 and uses it as a table index. A
            // zero byte takes L_13.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0U + 0U);
            ctx.R1 = NTRModern.ARM9.Memory.Read8((uint)(ctx.R0 + (uint)(0xF+ 0U)));
            {
                uint lhs = (uint)ctx.R1;
                ctx.Z = lhs == 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6D6U, true);
                goto L_13;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6A0U, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC814U);
            // The table base is the word at R5+0x7FC and entries are 8 bytes, so the index is
            // shifted left by 3. For example, index 3 reads the words at base+24 (into R1) and
            // base+28 (into R0).
            ctx.R0 = (uint)(0x7FC+ 0U);
            ctx.R1 = (uint)(ctx.R1 << (int)3);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            ctx.R0 = (uint)(ctx.R2 + ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4U);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
            // Both entry words are parked in slots 40 and 36. The first word is reloaded from slot
            // 36 at L_10 after R0 has been reused.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 40U + 0U), ctx.R0);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 36U + 0U), ctx.R1);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            // Signed greater-or-equal test on the entry's second word picks between the plain
            // shift at L_9 and the rounding-toward-zero path.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6BEU, true);
                goto L_9;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6A0U, 4, true);
            // R2 = 0 - ((-word) >> 12): the second entry word divided by 4096, rounded toward
            // zero.
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> (int)12);
            ctx.R2 = 0U - ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6C0U, true);
            goto L_10;
        L_9:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6A0U, 1, true);
            // Non-negative second word: R2 is the arithmetic shift by 12.
            ctx.R2 = (uint)((int)ctx.R0 >> (int)12);
        L_10:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6C0U, 3, true);
            // The entry's first word is scaled into R1 in the same way as the second.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36U + 0U);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6CEU, true);
                goto L_11;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6C0U, 4, true);
            // R1 = 0 - ((-word) >> 12), rounding a negative first word toward zero.
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> (int)12);
            {
                uint lhs = 0U;
                uint rhs = (uint)ctx.R0;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R1 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6D0U, true);
            goto L_12;
        L_11:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6C0U, 1, true);
            {
                // Non-negative first word: R1 is its shift right by 12, and C gets bit 11.
                uint shift = (uint)12U;
                uint value = ((uint)((int)ctx.R0 >> (int)shift));
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = (ctx.R0& (1U<<(int)(12U - 1U))) != 0;
                ctx.R1 = (uint)value;
            }
        L_12:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6C0U, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC810U);
            // The field at R5+0x7F8 is read again as R0. FUN_02058BAC then receives that field
            // plus the two scaled entry words in R1 and R2.
            ctx.R0 = (uint)(0x7F8+ 0U);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC6DEU, true);
            goto L_14;
        L_13:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6C0U, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC810U);
            ctx.R0 = (uint)(0x7F8+ 0U);
            // Zero-index case: R1 and R2 are the two FUN_020185E8 results plus 4, e.g. 80 and 40
            // give 84 and 44. R0 is again the field at 0x7F8.
            ctx.R1 = (uint)(ctx.R6 + 0x4U);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            {
                uint lhs = (uint)ctx.R4;
                uint rhs = (uint)0x4U;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R2 = (uint)res;
            }
        L_14:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6C0U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6E0U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02058BACU, true);
            ctx.R14 = 34326243U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326242U);
            // Calls FUN_02058BAC with R0 to R2 set by whichever of the two paths ran.
            FUN_02058BAC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326242U)) { return; }
        L_15:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6E0U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020620FCU, true);
            ctx.R14 = 34326247U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326246U);
            // FUN_020620FC is reached here by every path, including both early skips from the L_5
            // block.
            FUN_020620FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326246U)) { return; }
        L_16:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6E0U, 2, true);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.Z = res == 0;
            }
            // A nonzero FUN_020620FC result skips the whole loop section and goes to the counters
            // at L_24.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC77CU, true);
                goto L_24;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC6E0U, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC700U, 7, true);
            // Computes (R6 - 2) / 4 rounded toward zero. The arithmetic shift by 1 and logical
            // shift by 30 yield a bias of 3 for negative values and 0 otherwise. For R6 = 0: -2 +
            // 3 = 1, then >> 2 gives 0, whereas -2 >> 2 would give -1. For R6 = 10: 8 >> 2 gives
            // 2.
            ctx.R1 = (uint)(ctx.R6 - 0x2U);
            ctx.R0 = (uint)((int)ctx.R1 >> (int)1);
            ctx.R0 = (uint)(ctx.R0 >> (int)0x1E);
            ctx.R0 = (uint)(ctx.R1 + ctx.R0);
            ctx.R0 = (uint)((int)ctx.R0 >> (int)2);
            ctx.R1 = (uint)(ctx.R4 - 0x2U);
            // Slot 12 holds the value derived from R6; slot 8 gets the same computation applied to
            // R4.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 12U + 0U), ctx.R0);
            ctx.R0 = (uint)((int)ctx.R1 >> (int)1);
            ctx.R0 = (uint)(ctx.R0 >> (int)0x1E);
            ctx.R0 = (uint)(ctx.R1 + ctx.R0);
            ctx.R0 = (uint)((int)ctx.R0 >> (int)2);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8U + 0U), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC80CU);
            ctx.R0 = 35298056U;
            // R7 is cleared here and set to 1 only when FUN_020BC86C runs in the loop. It decides
            // whether FUN_020BD860 is called afterwards.
            ctx.R7 = (uint)0x0U;
            // Bit 1 of the word at 35298056+4 is extracted into R1, leaving the full word in R0
            // for the bit 2 test. A clear bit skips the loop.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4U);
            ctx.R1 = (uint)(ctx.R0 << (int)30);
            {
                uint value = (uint)((int)ctx.R1 >> (int)31);
                ctx.Z = value == 0;
                ctx.R1 = (uint)value;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC77CU, true);
                goto L_24;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC700U, 3, true);
            // Bit 2 of the same word must also be set for the loop to run.
            ctx.R0 = (uint)(ctx.R0 << (int)29);
            {
                uint value = (uint)((int)ctx.R0 >> (int)31);
                ctx.Z = value == 0;
                ctx.R0 = (uint)value;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC77CU, true);
                goto L_24;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC700U, 1, true);
            // R6 is the outer loop counter, starting at 0.
            ctx.R6 = (uint)ctx.R7;
        L_17:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC700U, 4, true);
            // The outer loop top is its own block, so the event check runs on each outer pass.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34326294U);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020BC716U);
            }
            // Slot 4 = slot 8 + R6. R4 is reset as the inner counter.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8U + 0U);
            ctx.R4 = (uint)0x0U;
            ctx.R0 = (uint)(ctx.R0 + ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4U + 0U), ctx.R0);
        L_18:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC700U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC720U, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34326302U);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                // The inner loop top is also a block with its own event check.
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020BC71EU);
            }
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U + 0U);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC818U);
            // R1 and R2 carry fixed addresses into FUN_02073324. The next call uses a different
            // pair.
            ctx.R1 = 34653948U;
            // Slot 28 gets slot 4's value, the R4-derived base plus the outer counter.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 28U + 0U), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U + 0U);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC81CU);
            ctx.R2 = 34653940U;
            {
                // Slot 32 gets slot 12 plus the inner counter, and R0 is then set to point at slot
                // 32.
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)ctx.R4;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = (uint)res;
            }
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 32U + 0U), ctx.R0);
            ctx.R0 = (uint)(ctx.R13 + 32U + 0U);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02073324U, true);
            ctx.R14 = 34326323U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326322U);
            FUN_02073324(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326322U)) { return; }
        L_19:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC720U, 6, true);
            // The first FUN_02073324 result is kept in slot 20.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 20U + 0U), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC820U);
            // The second FUN_02073324 call receives a pointer to slot 28 and the other two fixed
            // addresses.
            ctx.R1 = 34653936U;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC824U);
            ctx.R2 = 34653944U;
            ctx.R0 = (uint)(ctx.R13 + 28U + 0U);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02073324U, true);
            ctx.R14 = 34326335U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326334U);
            FUN_02073324(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326334U)) { return; }
        L_20:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC720U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC740U, 8, true);
            // The second result is multiplied by 60 and the product saved in slot 24. L_21
            // rebuilds the same sum from slots 20 and 24.
            ctx.R1 = (uint)(0x3C+ 0U);
            ctx.R1 = (uint)(ctx.R0 * ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC828U);
            ctx.R0 = (uint)(0x6AC+ 0U);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U + 0U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 24U + 0U), ctx.R1);
            // R0 = R5+0x6AC and R1 = first result + 60 * second. For example, 7 and 3 give 187.
            ctx.R0 = (uint)(ctx.R5 + ctx.R0);
            {
                uint lhs = (uint)ctx.R2;
                uint rhs = (uint)ctx.R1;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC840U, true);
            ctx.R14 = 34326353U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326352U);
            FUN_020BC840(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326352U)) { return; }
        L_21:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC740U, 2, true);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.Z = res == 0;
            }
            // A nonzero result from FUN_020BC840 skips FUN_020BC86C and leaves R7 unchanged.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC764U, true);
                goto L_23;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC740U, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC828U);
            // R0 and R1 are rebuilt from R5 and slots 20 and 24 rather than reused from registers,
            // because R0 now holds FUN_020BC840's result.
            ctx.R0 = (uint)(0x6AC+ 0U);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U + 0U);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U + 0U);
            ctx.R0 = (uint)(ctx.R5 + ctx.R0);
            {
                uint lhs = (uint)ctx.R2;
                uint rhs = (uint)ctx.R1;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC86CU, true);
            ctx.R14 = 34326371U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326370U);
            FUN_020BC86C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326370U)) { return; }
        L_22:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 1, true);
            // Records that FUN_020BC86C ran at least once, so FUN_020BD860 is called after the
            // loops.
            ctx.R7 = 1U;
        L_23:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 3, true);
            // The inner counter is incremented. N != V after comparing with 2 is signed less-than,
            // so the body runs for R4 = 0 and 1.
            ctx.R4 = (uint)ctx.R4 + 1U;
            {
                uint lhs = (uint)ctx.R4;
                uint rhs = (uint)0x2U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC71EU, true);
                goto L_18;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 3, true);
            // The outer counter runs over 0 and 1 the same way. The inner body thus runs four
            // times, for (R6, R4) = (0,0), (0,1), (1,0) and (1,1).
            ctx.R6 = (uint)ctx.R6 + 1U;
            {
                uint lhs = (uint)ctx.R6;
                uint rhs = (uint)0x2U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC716U, true);
                goto L_17;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 2, true);
            {
                uint lhs = (uint)ctx.R7;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.Z = res == 0;
            }
            // If no pass called FUN_020BC86C, FUN_020BD860 is skipped.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC77CU, true);
                goto L_24;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC828U);
            ctx.R0 = (uint)(0x6AC+ 0U);
            {
                // R0 = R5+0x6AC, the same object pointer FUN_020BC840 and FUN_020BC86C received.
                uint lhs = (uint)ctx.R5;
                uint rhs = (uint)ctx.R0;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BD860U, true);
            ctx.R14 = 34326397U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326396U);
            FUN_020BD860(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326396U)) { return; }
        L_24:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC760U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC780U, 15, true);
            // 2 << 10 is 0x800. The field at R5+0x800 is decremented in memory while R2 keeps its
            // value from before the decrement.
            ctx.R1 = (uint)(0x2U<<10);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R1);
            ctx.R0 = (uint)(ctx.R2 - 0x1U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + ctx.R1), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC82CU);
            // (old << 16) & 0x1FF0000 keeps the low 9 bits of the old value in bits 16 to 24. For
            // example, 0x205 gives 0x50000, dropping bit 9.
            ctx.R0 = 0x1FF0000U;
            ctx.R2 = (uint)(ctx.R2 << (int)0x10);
            ctx.R2 = (uint)(ctx.R2 & ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC830U);
            ctx.R0 = 0x04001018U;
            // Stores that masked value with Write32 at address 0x04001018.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R2);
            // The field at R5+0x804 is incremented and the new value compared with 8.
            ctx.R0 = (uint)(ctx.R1 + 0x4U);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            ctx.R2 = ctx.R0 + 0x1U;
            ctx.R0 = (uint)(ctx.R1 + 0x4U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + ctx.R0), ctx.R2);
            {
                uint lhs = (uint)ctx.R2;
                uint rhs = (uint)0x8U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            // While the new 0x804 value is below 8 (signed), the palette-style update is skipped.
            // Going from 7 to 8 falls through.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC7EAU, true);
                goto L_27;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC780U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7A0U, 8, true);
            // The field at R5+0x808 is incremented when 0x804 reaches 8.
            ctx.R0 = (uint)ctx.R1;
            ctx.R0 = (uint)(ctx.R0 + 0x8U);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            ctx.R2 = ctx.R0 + 0x1U;
            ctx.R0 = (uint)ctx.R1;
            ctx.R0 = (uint)(ctx.R0 + 0x8U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + ctx.R0), ctx.R2);
            {
                uint lhs = (uint)ctx.R2;
                uint rhs = (uint)0x8U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            // When 0x808 reaches 8 it is reset to 0, so it cycles through 0 to 7, stepping once
            // every eighth call.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC7B6U, true);
                goto L_25;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7A0U, 3, true);
            ctx.R0 = (uint)0x0U;
            ctx.R1 = (uint)(ctx.R1 + 8U);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + ctx.R1), ctx.R0);
        L_25:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7A0U, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7C0U, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC834U);
            // R6 keeps 0x804 as a base offset across both FUN_0205815C calls, and the 0x804
            // counter is reset to 0 here.
            ctx.R6 = (uint)(0x804+ 0U);
            ctx.R0 = (uint)0x0U;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + ctx.R6), ctx.R0);
            ctx.R2 = ctx.R6 + 4U;
            ctx.R0 = (uint)ctx.R6;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC838U);
            // R1 starts at 0x050007A0. The second call gets 0x40 more.
            ctx.R4 = (uint)0x050007A0U;
            // R2 reads the 0x808 field via R6 + 4.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R2);
            // R0 = R5 + 0x7EC, i.e. 0x804 - 0x18 past the object pointer, for both calls.
            ctx.R0 = (uint)(ctx.R0 - 0x18U);
            ctx.R0 = (uint)(ctx.R5 + ctx.R0);
            {
                uint lhs = (uint)ctx.R4;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs + rhs);
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = (uint)res;
            }
            {
                uint shift = (uint)4U;
                // The 0x808 value times 16 is the offset argument, e.g. 5 gives 80. C gets bit 28,
                // the last bit shifted out.
                uint value = (uint)(ctx.R2<<(int)shift);
                ctx.C = (ctx.R2& (1U<<(int)(32U - shift))) != 0;
                ctx.R2 = (uint)value;
            }
            {
                // R3 = 16 for the call; N and Z come from that move.
                uint lhs = (uint)0x10U;
                uint rhs = (uint)0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R3 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205815CU, true);
            ctx.R14 = 34326483U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326482U);
            FUN_0205815C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326482U)) { return; }
        L_26:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7C0U, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7E0U, 5, true);
            // The 0x808 field is reloaded through R6 after the first call. R2 becomes index * 16 +
            // 128 (5 gives 208), R1 becomes 0x050007E0, and R3 is 16 again.
            ctx.R2 = ctx.R6 + 4U;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R2);
            ctx.R0 = (uint)ctx.R6;
            ctx.R0 = (uint)(ctx.R0 - 0x18U);
            ctx.R4 = (uint)ctx.R4 + 0x40U;
            ctx.R2 = (uint)(ctx.R2 << (int)4);
            ctx.R0 = (uint)(ctx.R5 + ctx.R0);
            ctx.R1 = (uint)ctx.R4;
            {
                uint lhs = (uint)ctx.R2;
                uint rhs = (uint)0x80U;
                uint res = (uint)(lhs + rhs);
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R2 = (uint)res;
            }
            {
                uint lhs = (uint)0x10U;
                uint rhs = (uint)0U;
                uint res = (uint)(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R3 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205815CU, true);
            ctx.R14 = 34326507U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326506U);
            FUN_0205815C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326506U)) { return; }
        L_27:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7E0U, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020BC83CU);
            ctx.R0 = (uint)(0x80C+ 0U);
            // The call to FUN_020BC894 with R0 = R5 happens only when the word at R5+0x80C is
            // nonzero.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
            {
                uint lhs = (uint)ctx.R0;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs - rhs);
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC7F8U, true);
                goto L_28;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7E0U, 3, true);
            {
                uint lhs = (uint)ctx.R5;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = (uint)res;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BC894U, true);
            ctx.R14 = 34326521U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34326520U);
            FUN_020BC894(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34326520U)) { return; }
        L_28:
            NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020BC7E0U, 3, true);
            {
                // R0 = 1 is the value returned on every path that reaches the epilogue.
                uint lhs = (uint)1U;
                uint rhs = (uint)0x0U;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = (uint)res;
            }
            // Drops the 68 bytes of locals so SP points at the saved R4.
            ctx.R13 = (uint)(ctx.R13 + 4U * 17);
            uint pop_sp = (uint)ctx.R13;
            // Restores R4 to R7 in the same order they were pushed. The saved R14 becomes the jump
            // target _jmp.
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pop_sp + 4U * 0U));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pop_sp + 4U * 1U));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pop_sp + 4U * 2U));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pop_sp + 4U * 3U));
            uint _jmp = NTRModern.ARM9.Memory.Read32((uint)(pop_sp + 4U * 4U));
            NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(pop_sp, 5, false);
            // SP is set back to its value at entry, after the 20-byte frame.
            ctx.R13 = (uint)(pop_sp + 4U * 5);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(_jmp, (_jmp & 1) != 0);
            // If the popped address matches the caller's return address, the method ends without
            // any jump.
            if ((_jmp & 0xFFFFFFFEU) == funcBit)
            {
                goto EndFunc;
            }
            // A popped address equal to one of this function's label positions continues at that
            // label inside the method.
            switch (_jmp & 0xFFFFFFFEU)
            {
                case 34326070U:
                    goto L_0;
                case 34326072U:
                    goto L_1;
                case 34326090U:
                    goto L_2;
                case 34326092U:
                    goto L_3;
                case 34326170U:
                    goto L_8;
                case 34326206U:
                    goto L_9;
                case 34326208U:
                    goto L_10;
                case 34326222U:
                    goto L_11;
                case 34326224U:
                    goto L_12;
                case 34326230U:
                    goto L_13;
                case 34326238U:
                    goto L_14;
                case 34326242U:
                    goto L_15;
                case 34326294U:
                    goto L_17;
                case 34326302U:
                    goto L_18;
                case 34326372U:
                    goto L_23;
                case 34326396U:
                    goto L_24;
                case 34326454U:
                    goto L_25;
                case 34326506U:
                    goto L_27;
                case 34326520U:
                    goto L_28;
            }
            // Addresses from 34326050 up to 34326591 that are not listed labels raise JumpError,
            // naming the pop instruction at 0x020BC7FC.
            if ((_jmp & 0xFFFFFFFEU) >= 34326050U && (_jmp & 0xFFFFFFFEU) < 34326050U + 542U)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BC620", 0x020BC7FCU, _jmp);
            // Any other address is handed to IndirectJump. TailJump then receives the R14 value
            // read before that call, together with funcBit.
            uint _ptr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jmp);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _ptr, funcBit);
        EndFunc:
            ctx.WriteCPSR((ctx.CPSR&~0x20U) | ((_jmp & 1)<<5), 0xFF);
        }
    }
}
