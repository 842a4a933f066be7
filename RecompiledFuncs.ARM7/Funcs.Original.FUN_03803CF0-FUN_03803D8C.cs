/*
 * Runs a group of ARM7 Thumb routines against a RecompContext, modelling registers, N/Z/C/V flags,
 * stack memory and a running cycle count in Scheduler.Cycles. FUN_03803CF0 calls FUN_03803BB4
 * once, then repeatedly calls FUN_03803CB0 and, while that returns nonzero, FUN_03803C28.
 * FUN_03803D24 pushes a six-word frame and hands off by tail call to FUN_03803D52,
 * static_1_03803D68 or static_1_03803D80, which pop that same frame; together with
 * static_1_03803D42 they act as one routine sharing R4–R7 and the stack. Each non-tail call is
 * bracketed by PushActiveCall/PopActiveCall with a return-site address that the pending-resume
 * checks at method entry use to jump back into the middle of a method.
 */
using System;
using LibRecomp;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R3–R5 and the link, keeps the incoming R0 in R4, and calls FUN_03803BB4 with R0
        /// loaded through a literal pointer and R1 = 0. It then loops: FUN_03803CB0(R4, R5) and,
        /// while that returns nonzero, FUN_03803C28(R4, result, R5, R5). R5 is set to 1 before the
        /// loop and is not changed here. The method returns through the popped link once
        /// FUN_03803CB0 returns zero.
        /// </summary>
        public static void FUN_03803CF0(RecompContext ctx) {
            NoteEntry(0x03803CF0u);
            // _entryThumb is the caller's return address with bit 0 cleared; the epilogue compares
            // the popped link against it to tell a normal return from a jump elsewhere.
            uint _entryThumb = ctx.R14 & ~(1u);
            // When a resume is pending, each TakePendingResume tests one return-site address; on a
            // match the method jumps to the code just after that call, skipping the prologue, the
            // stack push and the cycle charge.
            if (HasPendingResume) {
                if (TakePendingResume(0x03803CFEu)) goto resume_01;
                if (TakePendingResume(0x03803D00u)) goto resume_02;
                if (TakePendingResume(0x03803D08u)) goto resume_03;
                if (TakePendingResume(0x03803D16u)) goto resume_04;
                if (TakePendingResume(0x03803D18u)) goto l_lab_03803D18;
            }
            // Charges the block's cycles up front, then lets scheduler events run once the count
            // reaches Scheduler.NextEvent, before any register or memory work of the block.
            Scheduler.Cycles += 18;
            NoteBlock(ctx, 0x03803CF0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803CF0u);
            // Pushes R3, R4, R5 and R14 in ascending order, 16 bytes below the old stack pointer;
            // the epilogue pops the same layout, so the offsets here and there must stay paired.
            // SequentialSaving credits back cycles for the four sequential stores.
            uint temp_0_1 = ctx.R13;
            ctx.R13 = temp_0_1 - 0x10;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ctx.R13, 4);
            ctx.R13 = temp_0_1 - 0x10;
            // Copies R0 into R4 as an add of zero; only C and V are updated, and with a zero
            // addend both always come out false.
            uint t0_0 = ctx.R0;
            uint t0_1 = 0x0u;
            uint t0_2 = t0_0 + t0_1;
            ctx.C = t0_2 < t0_0;
            ctx.V = ((t0_0 ^ t0_2) & (t0_1 ^ t0_2)) >> 31 != 0;
            ctx.R4 = t0_2;
            // R0 is a pointer read from the literal word at 0x03803D20, then replaced by the word
            // stored 4 bytes past that pointer, which is what FUN_03803BB4 receives.
            ctx.R0 = Word(0x03803D20u);
            uint r1_t0 = 0x0u;
            ctx.N = r1_t0 >> 31 != 0;
            ctx.Z = r1_t0 == 0;
            ctx.R1 = r1_t0;
            ctx.R0 = Word(ctx.R0 + 4u);
            Scheduler.Cycles += 4;
            // R14 holds the return site with bit 0 set to mark Thumb state; the address given to
            // PushActiveCall is the same site with bit 0 clear, matching the address checked at
            // entry.
            ctx.R14 = 0x03803CFFu;
            PushActiveCall(0x03803CFEu);
            Funcs.FUN_03803BB4(ctx);
            PopActiveCall();
            // If the call left an unwind in progress and TryResumeAt does not accept this return
            // site, the rest of the method is abandoned.
            if (IsUnwinding && !TryResumeAt(0x03803CFEu)) return;
            resume_01:
            Scheduler.Cycles += 2;
            ctx.R5 = 0x1u;
            // Loop head at 0x03803D00: also the target of the backward jump after FUN_03803C28 and
            // of a popped return address equal to 0x03803D00.
            resume_02:
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x03803D00u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D00u);
            // Calls FUN_03803CB0 with R0 = the saved argument and R1 = R5; the add of zero sets N
            // and Z from R5 and clears C and V.
            ctx.R0 = ctx.R4;
            uint t1_0 = ctx.R5;
            uint t1_1 = 0x0u;
            uint t1_2 = t1_0 + t1_1;
            ctx.N = t1_2 >> 31 != 0;
            ctx.Z = t1_2 == 0;
            ctx.C = t1_2 < t1_0;
            ctx.V = ((t1_0 ^ t1_2) & (t1_1 ^ t1_2)) >> 31 != 0;
            ctx.R1 = t1_2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803D09u;
            PushActiveCall(0x03803D08u);
            Funcs.FUN_03803CB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803D08u)) return;
            resume_03:
            Scheduler.Cycles += 4;
            // Moves the result into R1 and tests it: zero ends the loop and goes to the epilogue,
            // nonzero continues to FUN_03803C28.
            uint t2_0 = ctx.R0;
            uint t2_1 = 0x0u;
            uint t2_2 = t2_0 + t2_1;
            ctx.N = t2_2 >> 31 != 0;
            ctx.Z = t2_2 == 0;
            ctx.C = t2_2 < t2_0;
            ctx.V = ((t2_0 ^ t2_2) & (t2_1 ^ t2_2)) >> 31 != 0;
            ctx.R1 = t2_2;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                goto l_lab_03803D18;
            }
            Scheduler.Cycles += 10;
            // Arguments for FUN_03803C28: R0 = saved argument, R1 = the nonzero result kept from
            // above, R2 = R3 = R5.
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R5;
            uint t3_0 = ctx.R5;
            uint t3_1 = 0x0u;
            uint t3_2 = t3_0 + t3_1;
            ctx.N = t3_2 >> 31 != 0;
            ctx.Z = t3_2 == 0;
            ctx.C = t3_2 < t3_0;
            ctx.V = ((t3_0 ^ t3_2) & (t3_1 ^ t3_2)) >> 31 != 0;
            ctx.R3 = t3_2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803D17u;
            PushActiveCall(0x03803D16u);
            Funcs.FUN_03803C28(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803D16u)) return;
            resume_04:
            Scheduler.Cycles += 2;
            // Returns to the loop head without resetting R5, so the loop runs until FUN_03803CB0
            // returns zero; nothing in this method bounds the count.
            Scheduler.Cycles += 4;
            goto resume_02;
            l_lab_03803D18:
            uint temp_4_0, temp_4_2, temp_4_3, temp_4_4, temp_4_6, temp_4_7, temp_4_8;
            // Epilogue: pops R3–R5, then pops the saved link into R3 and branches to it. Each pass
            // restores from the current R13, so if the popped target is 0x03803D18 itself the pop
            // repeats on the next stack words.
            do {
                Scheduler.Cycles += 10;
                temp_4_0 = ctx.R13;
                temp_4_2 = temp_4_0;
                ctx.R3 = Memory.Read32(temp_4_2);
                ctx.R4 = Memory.Read32(temp_4_2 + 4);
                ctx.R5 = Memory.Read32(temp_4_2 + 8);
                Scheduler.Cycles -= SequentialSaving(temp_4_2, 3);
                ctx.R13 = temp_4_0 + 12;
                temp_4_3 = ctx.R13;
                temp_4_4 = temp_4_3;
                ctx.R3 = Memory.Read32(temp_4_4);
                ctx.R13 = temp_4_3 + 4;
                temp_4_6 = ctx.R3;
                Scheduler.Cycles += JumpCycles(temp_4_6, (temp_4_6 & 1u) != 0);
                // A target equal to the entry link is an ordinary return; a target of 0x03803D00
                // re-enters the loop head.
                if ((temp_4_6 & ~(1u)) == _entryThumb) goto l_exit;
                temp_4_7 = temp_4_6 & ~(1u);
                if (temp_4_7 == 0x03803D00u) goto resume_02;
                temp_4_8 = (temp_4_6 & ~(1u));
            } while (temp_4_8 == 0x03803D18u);
            // Unsigned subtraction makes this a range test: targets from 0x03803CF2 through
            // 0x03803D1D have no label to land on and raise JumpError. For example, 0x03803D04
            // gives 0x12, below 44, and throws, while the entry address 0x03803CF0 wraps to
            // 0xFFFFFFFE and passes on to IndirectJump.
            if ((temp_4_6 & ~(1u)) - 0x03803CF2u < 44u) throw JumpError("FUN_03803CF0", 0x03803D1Cu, temp_4_6);
            // Any other target runs through IndirectJump, then TailJump with R14 as captured
            // before the jump.
            uint temp_4_1 = ctx.R14; IndirectJump(ctx, temp_4_6); TailJump(ctx, temp_4_1, _entryThumb);
            // Copies bit 0 of the return address into the Thumb bit (CPSR bit 5). For example, the
            // return address = 0x03803CFF leaves Thumb set.
            l_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_4_6 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Pushes R3–R7 and the link (24 bytes), keeps R0 in R5 and R1 in R4, and branches on them.
        /// If their sum is zero it goes straight to the bare epilogue; a nonzero R5 first calls
        /// FUN_03803D8C with R0 unchanged; a zero R4 then finishes in static_1_03803D68; otherwise
        /// R4 becomes R1 − R0, R6 = 1, R7 = 5 and control passes to FUN_03803D52.
        /// </summary>
        public static void FUN_03803D24(RecompContext ctx) {
            NoteEntry(0x03803D24u);
            uint _entryThumb = ctx.R14 & ~(1u);
            // Resuming at 0x03803D36 skips the push and the first two tests and continues with the
            // R4 check that follows the FUN_03803D8C call.
            if (!HasPendingResume || !TakePendingResume(0x03803D36u)) {
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 0x03803D24u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D24u);
                uint temp_0_0 = ctx.R13;
                ctx.R13 = temp_0_0 - 0x18;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Memory.Write32(ctx.R13 + 12, ctx.R6);
                Memory.Write32(ctx.R13 + 16, ctx.R7);
                Memory.Write32(ctx.R13 + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 6);
                ctx.R13 = temp_0_0 - 0x18;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // R1 = R0 + R1 with full flags; Z is set when both inputs are zero, and also when
                // the sum wraps, for example 0xFFFFFFFF + 1.
                uint t0_0 = ctx.R5;
                uint t0_1 = ctx.R4;
                uint t0_2 = t0_0 + t0_1;
                ctx.N = t0_2 >> 31 != 0;
                ctx.Z = t0_2 == 0;
                ctx.C = t0_2 < t0_0;
                ctx.V = ((t0_0 ^ t0_2) & (t0_1 ^ t0_2)) >> 31 != 0;
                ctx.R1 = t0_2;
                // Tail call: R14 is captured first because callees overwrite it with their own
                // return sites, and TailJump receives that captured value together with
                // _entryThumb.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    uint temp_1_0 = ctx.R14;
                    Funcs.static_1_03803D80(ctx);
                    TailJump(ctx, temp_1_0, _entryThumb);
                    return;
                }
                Scheduler.Cycles += 4;
                // Compares R5 with zero; FUN_03803D8C is called only when it is nonzero, and it
                // receives the original R0, since R0 is not changed before the call.
                uint t1_0 = ctx.R5;
                uint t1_1 = 0x0u;
                uint t1_2 = t1_0 - t1_1;
                ctx.N = t1_2 >> 31 != 0;
                ctx.Z = t1_2 == 0;
                ctx.C = t1_0 >= t1_1;
                ctx.V = ((t1_0 ^ t1_1) & (t1_0 ^ t1_2)) >> 31 != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                } else {
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x03803D37u;
                    PushActiveCall(0x03803D36u);
                    Funcs.FUN_03803D8C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x03803D36u)) return;
                }
            }
            Scheduler.Cycles += 4;
            // A zero R4 skips the loop setup and finishes through static_1_03803D68.
            uint t2_0 = ctx.R4;
            uint t2_1 = 0x0u;
            uint t2_2 = t2_0 - t2_1;
            ctx.N = t2_2 >> 31 != 0;
            ctx.Z = t2_2 == 0;
            ctx.C = t2_0 >= t2_1;
            ctx.V = ((t2_0 ^ t2_1) & (t2_0 ^ t2_2)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                uint temp_2_0 = ctx.R14;
                Funcs.static_1_03803D68(ctx);
                TailJump(ctx, temp_2_0, _entryThumb);
                return;
            }
            Scheduler.Cycles += 8;
            // R4 = R4 − R5, i.e. the original R1 minus the original R0; only C and V are updated
            // here, and the move of 1 into R6 then sets N and Z. For example, R0 = 3 and R1 = 10
            // leave R4 = 7.
            uint elem0 = ctx.R4;
            uint elem1 = ctx.R5;
            uint t3_2 = elem0 - elem1;
            ctx.C = elem0 >= elem1;
            ctx.V = ((elem0 ^ elem1) & (elem0 ^ t3_2)) >> 31 != 0;
            ctx.R4 = t3_2;
            // R7 = 5 is the value static_1_03803D42 substitutes when R4 is at least 5, and R6 = 1
            // is the mask FUN_03803D52 tests against each FUN_03803D98 result.
            ctx.R7 = 0x5u;
            const uint t4_2 = 0x1u;
            ctx.N = t4_2 >> 31 != 0;
            ctx.Z = t4_2 == 0;
            ctx.R6 = t4_2;
            Scheduler.Cycles += 4;
            uint temp_5_0 = ctx.R14;
            Funcs.FUN_03803D52(ctx);
            TailJump(ctx, temp_5_0, _entryThumb);
        }
        /// <summary>
        /// Has no prologue of its own and runs on the frame pushed by FUN_03803D24. It takes the
        /// next chunk of the count in R4: R5 = R4 when R4 &lt; 5 (signed), otherwise R5 = R7. It
        /// calls FUN_03803D8C with R0 = R5, subtracts R5 from R4 and continues into FUN_03803D52,
        /// which comes back here while its test passes. With R4 = 12 and R7 = 5 the chunks are 5,
        /// 5, 2.
        /// </summary>
        public static void static_1_03803D42(RecompContext ctx) {
            NoteEntry(0x03803D42u);
            if (HasPendingResume) {
                if (TakePendingResume(0x03803D4Au)) goto resume_00;
                if (TakePendingResume(0x03803D50u)) goto resume_01;
            }
            Scheduler.Cycles += 6;
            NoteBlock(ctx, 0x03803D42u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D42u);
            ctx.R5 = ctx.R4;
            uint t0_0 = ctx.R4;
            uint t0_1 = 0x5u;
            // R4 − 5 with N != V means R4 < 5 as a signed value, which keeps R5 = R4; otherwise R5
            // is replaced by R7.
            uint t0_2 = t0_0 - t0_1;
            ctx.N = t0_2 >> 31 != 0;
            ctx.V = ((t0_0 ^ t0_1) & (t0_0 ^ t0_2)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
            } else { 
                Scheduler.Cycles += 2;
                ctx.R5 = ctx.R7;
            }
            resume_00:
            Scheduler.Cycles += 6;
            // Passes the chunk to FUN_03803D8C in R0; the add of zero also sets N and Z from it.
            uint t1_0 = ctx.R5;
            uint t1_1 = 0x0u;
            uint t1_2 = t1_0 + t1_1;
            ctx.N = t1_2 >> 31 != 0;
            ctx.Z = t1_2 == 0;
            ctx.C = t1_2 < t1_0;
            ctx.V = ((t1_0 ^ t1_2) & (t1_1 ^ t1_2)) >> 31 != 0;
            ctx.R0 = t1_2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803D51u;
            PushActiveCall(0x03803D50u);
            Funcs.FUN_03803D8C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803D50u)) return;
            resume_01:
            Scheduler.Cycles += 2;
            // Deducts the chunk from R4 and continues directly in FUN_03803D52; this is a plain
            // call rather than a tail call, so there is no TailJump here.
            uint t3_0 = ctx.R4;
            uint t3_1 = ctx.R5;
            uint t3_2 = t3_0 - t3_1;
            ctx.N = t3_2 >> 31 != 0;
            ctx.Z = t3_2 == 0;
            ctx.C = t3_0 >= t3_1;
            ctx.V = ((t3_0 ^ t3_1) & (t3_0 ^ t3_2)) >> 31 != 0;
            ctx.R4 = t3_2;
            Funcs.FUN_03803D52(ctx);
        }
        /// <summary>
        /// Loop test and exit of the sequence begun by FUN_03803D24, running on its six-word frame.
        /// It calls FUN_03803D98 and, when the result has any bit of R6 set and R4 is still
        /// positive (signed), tail-calls static_1_03803D42 for another chunk. Otherwise it calls
        /// FUN_03803D98 again, stores 4 through a pointer when bit 0 of that result is set, then
        /// pops R3–R7 and the link and returns.
        /// </summary>
        public static void FUN_03803D52(RecompContext ctx) {
            NoteEntry(0x03803D52u);
            uint _entryThumb = ctx.R14 & ~(1u);
            if (HasPendingResume) {
                if (TakePendingResume(0x03803D56u)) goto resume_00;
                if (TakePendingResume(0x03803D5Eu)) goto resume_01;
                if (TakePendingResume(0x03803D60u)) goto resume_02;
                if (TakePendingResume(0x03803D68u)) goto resume_03;
                if (TakePendingResume(0x03803D6Cu)) goto resume_04;
                if (TakePendingResume(0x03803D74u)) goto resume_05;
                if (TakePendingResume(0x03803D80u)) goto resume_06;
            }
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x03803D52u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D52u);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803D57u;
            PushActiveCall(0x03803D56u);
            Funcs.FUN_03803D98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803D56u)) return;
            resume_00:
            Scheduler.Cycles += 4;
            // Turns the mask test into R0: 1 when (result & R6) is zero, 0 when any masked bit is
            // set; for example, with R6 = 1 a result of 3 gives R0 = 0.
            uint t0_0 = ctx.R0;
            uint t0_1 = ctx.R6;
            uint t0_2 = t0_0 & t0_1;
            ctx.Z = t0_2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 4;
                ctx.R0 = 0x1u;
                Scheduler.Cycles += 4;
                goto resume_02;
            }
            resume_01:
            Scheduler.Cycles += 2;
            ctx.R0 = 0x0u;
            resume_02:
            Scheduler.Cycles += 4;
            uint t1_0 = ctx.R0;
            uint t1_1 = 0x0u;
            uint t1_2 = t1_0 - t1_1;
            ctx.N = t1_2 >> 31 != 0;
            ctx.Z = t1_2 == 0;
            ctx.C = t1_0 >= t1_1;
            ctx.V = ((t1_0 ^ t1_1) & (t1_0 ^ t1_2)) >> 31 != 0;
            // A nonzero R0 (masked bit clear) goes on to the final check; with R0 = 0 the loop
            // continues only if R4 > 0 as a signed value, so R4 = 0 or a negative remainder also
            // ends it.
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 4;
                uint t2_0 = ctx.R4;
                uint t2_1 = 0x0u;
                uint t2_2 = t2_0 - t2_1;
                ctx.N = t2_2 >> 31 != 0;
                ctx.Z = t2_2 == 0;
                ctx.C = t2_0 >= t2_1;
                ctx.V = ((t2_0 ^ t2_1) & (t2_0 ^ t2_2)) >> 31 != 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += 4;
                    uint temp_3_0 = ctx.R14;
                    Funcs.static_1_03803D42(ctx);
                    TailJump(ctx, temp_3_0, _entryThumb);
                    return;
                }
            }
            resume_03:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // Second FUN_03803D98 call; R1 ends as 0 when bit 0 of its result is set and as 1
            // otherwise.
            ctx.R14 = 0x03803D6Du;
            PushActiveCall(0x03803D6Cu);
            Funcs.FUN_03803D98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803D6Cu)) return;
            resume_04:
            Scheduler.Cycles += 6;
            ctx.R1 = 0x1u;
            uint t3_0 = ctx.R0;
            uint t3_1 = ctx.R1;
            uint t3_2 = t3_0 & t3_1;
            ctx.Z = t3_2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 2;
                ctx.R1 = 0x0u;
            }
            resume_05:
            Scheduler.Cycles += 4;
            uint t4_0 = ctx.R1;
            uint t4_1 = 0x0u;
            uint t4_2 = t4_0 - t4_1;
            ctx.N = t4_2 >> 31 != 0;
            ctx.Z = t4_2 == 0;
            ctx.C = t4_0 >= t4_1;
            ctx.V = ((t4_0 ^ t4_1) & (t4_0 ^ t4_2)) >> 31 != 0;
            // Only when R1 is zero, i.e. bit 0 was set, is the value 4 stored at the address read
            // from the pointer held in the literal word at 0x03803D88.
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 12;
                ctx.R0 = Word(0x03803D88u);
                const uint r1_t4 = 0x4u;
                ctx.N = r1_t4 >> 31 != 0;
                ctx.Z = r1_t4 == 0;
                ctx.R1 = r1_t4;
                ctx.R0 = Word(ctx.R0);
                Memory.Write32(ctx.R0, ctx.R1);
            }
            resume_06:
            uint temp_6_0, temp_6_2, temp_6_3, temp_6_4, temp_6_6, temp_6_7, temp_6_8;
            // Epilogue for the whole FUN_03803D24 frame: pops R3–R7, then pops the link into R3
            // and branches there. Popped targets that name a label in this method re-enter it at
            // that point, and 0x03803D80 repeats the pop on the next stack words.
            do {
                Scheduler.Cycles += 10;
                temp_6_0 = ctx.R13;
                temp_6_2 = temp_6_0;
                ctx.R3 = Memory.Read32(temp_6_2);
                ctx.R4 = Memory.Read32(temp_6_2 + 4);
                ctx.R5 = Memory.Read32(temp_6_2 + 8);
                ctx.R6 = Memory.Read32(temp_6_2 + 12);
                ctx.R7 = Memory.Read32(temp_6_2 + 16);
                Scheduler.Cycles -= SequentialSaving(temp_6_2, 5);
                ctx.R13 = temp_6_0 + 20;
                temp_6_3 = ctx.R13;
                temp_6_4 = temp_6_3;
                ctx.R3 = Memory.Read32(temp_6_4);
                ctx.R13 = temp_6_3 + 4;
                temp_6_6 = ctx.R3;
                Scheduler.Cycles += JumpCycles(temp_6_6, (temp_6_6 & 1u) != 0);
                if ((temp_6_6 & ~(1u)) == _entryThumb) goto l_exit;
                temp_6_7 = temp_6_6 & ~(1u);
                switch (temp_6_7) {
                case 0x03803D5Eu: goto resume_01;
                case 0x03803D60u: goto resume_02;
                case 0x03803D68u: goto resume_03;
                case 0x03803D74u: goto resume_05;
                }
                temp_6_8 = (temp_6_6 & ~(1u));
            } while (temp_6_8 == 0x03803D80u);
            // Targets from 0x03803D54 through 0x03803D85 that have no label raise JumpError; the
            // unsigned subtraction makes lower addresses wrap past the limit and skip the throw.
            if ((temp_6_6 & ~(1u)) - 0x03803D54u < 50u) throw JumpError("FUN_03803D52", 0x03803D84u, temp_6_6);
            uint temp_6_1 = ctx.R14; IndirectJump(ctx, temp_6_6); TailJump(ctx, temp_6_1, _entryThumb);
            l_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_6_6 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Reached from FUN_03803D24 when R4 is zero, it repeats only the closing part of
        /// FUN_03803D52. It calls FUN_03803D98, stores 4 through the same pointer when bit 0 of the
        /// result is set, and pops the six-word frame. Its epilogue re-enters only at 0x03803D74 or
        /// repeats at 0x03803D80.
        /// </summary>
        public static void static_1_03803D68(RecompContext ctx) {
            NoteEntry(0x03803D68u);
            uint _entryThumb = ctx.R14 & ~(1u);
            if (HasPendingResume) {
                if (TakePendingResume(0x03803D6Cu)) goto resume_00;
                if (TakePendingResume(0x03803D74u)) goto resume_01;
                if (TakePendingResume(0x03803D80u)) goto resume_02;
            }
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x03803D68u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D68u);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803D6Du;
            PushActiveCall(0x03803D6Cu);
            Funcs.FUN_03803D98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803D6Cu)) return;
            resume_00:
            Scheduler.Cycles += 6;
            ctx.R1 = 0x1u;
            uint tr0_0 = ctx.R0;
            uint tr0_1 = ctx.R1;
            uint tr0_2 = tr0_0 & tr0_1;
            ctx.Z = tr0_2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 2;
                ctx.R1 = 0x0u;
            }
            resume_01:
            Scheduler.Cycles += 4;
            uint t4_0 = ctx.R1;
            uint t4_1 = 0x0u;
            uint t4_2 = t4_0 - t4_1;
            ctx.N = t4_2 >> 31 != 0;
            ctx.Z = t4_2 == 0;
            ctx.C = t4_0 >= t4_1;
            ctx.V = ((t4_0 ^ t4_1) & (t4_0 ^ t4_2)) >> 31 != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 12;
                ctx.R0 = Word(0x03803D88u);
                const uint r1_tr0 = 0x4u;
                ctx.N = r1_tr0 >> 31 != 0;
                ctx.Z = r1_tr0 == 0;
                ctx.R1 = r1_tr0;
                ctx.R0 = Word(ctx.R0);
                Memory.Write32(ctx.R0, ctx.R1);
            }
            resume_02:
            uint temp_9_0, temp_9_2, temp_9_3, temp_9_4, temp_9_6, temp_9_7, temp_9_8;
            do {
                Scheduler.Cycles += 10;
                temp_9_0 = ctx.R13;
                temp_9_2 = temp_9_0;
                ctx.R3 = Memory.Read32(temp_9_2);
                ctx.R4 = Memory.Read32(temp_9_2 + 4);
                ctx.R5 = Memory.Read32(temp_9_2 + 8);
                ctx.R6 = Memory.Read32(temp_9_2 + 12);
                ctx.R7 = Memory.Read32(temp_9_2 + 16);
                Scheduler.Cycles -= SequentialSaving(temp_9_2, 5);
                ctx.R13 = temp_9_0 + 20;
                temp_9_3 = ctx.R13;
                temp_9_4 = temp_9_3;
                ctx.R3 = Memory.Read32(temp_9_4);
                ctx.R13 = temp_9_3 + 4;
                temp_9_6 = ctx.R3;
                Scheduler.Cycles += JumpCycles(temp_9_6, (temp_9_6 & 1u) != 0);
                if ((temp_9_6 & ~(1u)) == _entryThumb) goto l_exit;
                temp_9_7 = temp_9_6 & ~(1u);
                if (temp_9_7 == 0x03803D74u) goto resume_01;
                temp_9_8 = (temp_9_6 & ~(1u));
            } while (temp_9_8 == 0x03803D80u);
            // The range checked here is 0x03803D6A through 0x03803D85, narrower than
            // FUN_03803D52's because this method starts later.
            if ((temp_9_6 & ~(1u)) - 0x03803D6Au < 28u) throw JumpError("static_1_03803D68", 0x03803D84u, temp_9_6);
            uint temp_9_1 = ctx.R14; IndirectJump(ctx, temp_9_6); TailJump(ctx, temp_9_1, _entryThumb);
            l_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_9_6 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Bare epilogue of the FUN_03803D24 frame, used when R0 + R1 is zero: pops R3–R7 and the
        /// link and returns with no loop or label re-entry.
        /// </summary>
        public static void static_1_03803D80(RecompContext ctx) {
            NoteEntry(0x03803D80u);
            uint _entryThumb = ctx.R14 & ~(1u);
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x03803D80u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D80u);
            uint temp_11_0 = ctx.R13;
            uint temp_11_2 = temp_11_0;
            ctx.R3 = Memory.Read32(temp_11_2);
            ctx.R4 = Memory.Read32(temp_11_2 + 4);
            ctx.R5 = Memory.Read32(temp_11_2 + 8);
            ctx.R6 = Memory.Read32(temp_11_2 + 12);
            ctx.R7 = Memory.Read32(temp_11_2 + 16);
            Scheduler.Cycles -= SequentialSaving(temp_11_2, 5);
            ctx.R13 = temp_11_0 + 20;
            uint temp_12_0 = ctx.R13;
            uint temp_12_2 = temp_12_0;
            ctx.R3 = Memory.Read32(temp_12_2);
            ctx.R13 = temp_12_0 + 4;
            uint temp_12_4 = ctx.R3;
            Scheduler.Cycles += JumpCycles(temp_12_4, (temp_12_4 & 1u) != 0);
            // Unlike the other epilogues, the Thumb bit written to CPSR here comes from R14, not
            // from the popped address, on both the normal and the indirect path.
            if ((temp_12_4 & ~(1u)) != _entryThumb) {
                // Only 0x03803D82 through 0x03803D85 count as in-method targets without a label.
                if ((temp_12_4 & ~(1u)) - 0x03803D82u < 4u) throw JumpError("static_1_03803D80", 0x03803D84u, temp_12_4);
                uint temp_12_1 = ctx.R14; IndirectJump(ctx, temp_12_4); TailJump(ctx, temp_12_1, _entryThumb);
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Branches to the address stored in the literal word at 0x03803D94 and leaves the
        /// registers and stack untouched before the jump. A target equal to the entry link returns
        /// at once, and one equal to 0x03803D90 reloads and retries. One from 0x03803D8E through
        /// 0x03803D93 raises JumpError, and any other goes through IndirectJump and TailJump.
        /// </summary>
        public static void FUN_03803D8C(RecompContext ctx) {
            NoteEntry(0x03803D8Cu);
            uint _entryThumb = ctx.R14 & ~(1u);
            // Resuming at 0x03803D90 skips the entry cycle charge and event check and goes
            // straight to the load.
            if (!HasPendingResume || !TakePendingResume(0x03803D90u)) {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x03803D8Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03803D8Cu);
                Scheduler.Cycles += 4;
            }
            while (true) {
                Scheduler.Cycles += 4;
                uint temp_16_0 = (Word(0x03803D94u));
                // JumpCycles is passed false for the Thumb flag, whereas the epilogues derive it
                // from bit 0 of the popped address.
                Scheduler.Cycles += JumpCycles(temp_16_0, false);
                if ((temp_16_0 & ~(1u)) != _entryThumb) {
                    if ((temp_16_0 & ~(1u)) == 0x03803D90u) continue;
                    if ((temp_16_0 & ~(1u)) - 0x03803D8Eu < 6u) throw JumpError("FUN_03803D8C", 0x03803D90u, temp_16_0);
                    uint temp_16_1 = ctx.R14; IndirectJump(ctx, temp_16_0); TailJump(ctx, temp_16_1, _entryThumb);
                }
                break;
            }
            // Reached both on a direct return and after IndirectJump and TailJump; either way the
            // Thumb bit is taken from R14.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    } // Original
} // Funcs
