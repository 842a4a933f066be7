/*
 * Runs four guest Thumb routines against a RecompContext register file, emulated memory and the
 * Scheduler cycle counter, and keeps the guest's stack, flags and link register exactly as the
 * guest code would. Each method starts by calling FUN_02076424 with R0 pointing at a stack area
 * and R1 holding the word read from the caller's R0 pointer. It then passes that same stack area
 * to FUN_020759F8, FUN_02075B6C or FUN_02075A70. Every call is wrapped in
 * PushActiveCall/PopActiveCall and followed by a label, so a pending resume can re-enter the
 * method right after that call. Every exit pops the saved registers and compares the popped return
 * address with the entry link value before handing control back.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Uses R0 as a pointer to a word. Adds 14 bytes read through that word to the R2 argument
        /// and checks the total against a halfword limit. If the total is over the limit it returns
        /// 0xFFFFFFFF in R0; otherwise it returns whatever R0 holds after FUN_020759F8.
        /// </summary>
        public static void FUN_02076444(RecompContext ctx)
        {
            Recomp.NoteEntry(34038852U);
            // Bit 0 is the Thumb marker, so it is cleared here. This keeps the exit check
            // comparing plain addresses only.
            uint link = ctx.R14 & 0xFFFFFFFE;
            // Each resume address is the decimal form of the label it jumps to, for example
            // 34038870 is 0x02076456. Only these in-body points can be re-entered.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34038870U)) goto LAB_02076456;
                if (Recomp.TakePendingResume(34038896U)) goto LAB_02076470;
                if (Recomp.TakePendingResume(34038906U)) goto LAB_0207647A;
                if (Recomp.TakePendingResume(34038922U)) goto LAB_0207648A;
            }
            // 02076444 f0 b5           push       { r4, r5, r6, r7, lr }
            Scheduler.Cycles += CPUTiming.FetchCycles(34038848U, 9, true);
            Recomp.NoteBlock(ctx, 34038852U);
            // Pending events are run only at block starts. Cycles counted inside a block are held
            // back until the next check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34038852U);
            uint ctxR13T0 = ctx.R13;
            // The push of five registers takes 20 bytes. R4 is stored at the lowest address and
            // the saved LR at the highest, which is the layout the epilogue reads back.
            uint ctxR13T1 = (uint)(ctxR13T0 - 20);
            Memory.Write32(ctxR13T1 + 0U, ctx.R4);
            Memory.Write32(ctxR13T1 + 4U, ctx.R5);
            Memory.Write32(ctxR13T1 + 8U, ctx.R6);
            Memory.Write32(ctxR13T1 + 12U, ctx.R7);
            Memory.Write32(ctxR13T1 + 16U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T1, 5, true);
            ctx.R13 = (uint)(ctxR13T0 - 20);
            // This second 20-byte drop reserves a local frame below the saved registers. Its low
            // word is used as a stack argument and the area from SP+4 is passed as a buffer.
            ctx.R13 = (uint)(ctx.R13 - 20);
            // 02076448 15 1c           mov        r5,r2
            ctx.R5 = ctx.R2;
            // 0207644a 1c 1c           mov        r4,r3
            ctx.R4 = ctx.R3;
            // 0207644c 0e 1c           mov        r6,r1
            ctx.R6 = ctx.R1;
            // 0207644e 03 68           ldr        r3,[r0,#0x0]
            ctx.R3 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34038928U);
            // R7 is the fixed byte offset for the loop's reads from the structure in R3; nothing
            // is added to it on each pass.
            ctx.R7 = 561U;
            // 02076452 29 1c           mov        r1,r5
            ctx.R1 = ctx.R5;
            // 02076454 00 22           mov        r2,#0x0
            ctx.R2 = 0U;
        // The loop adds up bytes at R3+561+2*i for i from 0 to 13, which is offsets 561, 563 and
        // so on up to 587. Each byte is added to R1, which starts as the R2 argument.
        LAB_02076456:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038848U, 5, true) + CPUTiming.FetchCycles(34038880U, 2, true);
            Recomp.NoteBlock(ctx, 34038870U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34038870U);
            ctx.R0 = ctx.R2 << 1;
            ctx.R0 = (uint)(ctx.R3 + ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R7);
            ctx.R2 = (uint)(ctx.R2 + 1);
            ctx.R1 = (uint)(ctx.R1 + ctx.R0);
            uint ctxR2T0 = ctx.R2;
            uint ctxImm0 = 14U;
            uint ctxR2Sub = ctxR2T0 - ctxImm0;
            ctx.N = (int)ctxR2Sub < 0;
            // This is a signed R2 < 14 test from the subtraction's N and V flags. Going from R2 =
            // 13 to 14 gives 0 and no overflow, so the loop ends after exactly 14 passes.
            ctx.V = (int)((ctxR2T0 ^ ctxImm0) & (ctxR2T0 ^ ctxR2Sub)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34038870U, true);
                goto LAB_02076456;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34038880U, 3, true);
            // The limit is a 16-bit value read at offset 34 of the same structure, so it is
            // zero-extended.
            ctx.R0 = Loads.Halfword(ctx.R3 + 34U);
            uint ctxR1T2 = ctx.R1;
            uint ctxR0T0 = ctx.R0;
            uint ctxR1Sub = (uint)(ctxR1T2 - ctxR0T0);
            ctx.N = (int)ctxR1Sub < 0;
            ctx.Z = ctxR1Sub == 0;
            ctx.C = ctxR1T2 >= ctxR0T0;
            ctx.V = (int)((ctxR1T2 ^ ctxR0T0) & (ctxR1T2 ^ ctxR1Sub)) < 0;
            // The path to the calls is taken when R1 <= limit as signed values. Example: R2
            // argument 10 and a byte sum of 100 give 110, and a limit of 120 continues. A sum of
            // 130 would return -1 instead.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34038896U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34038880U, 3, true);
                ctx.R0 = 0U;
                // A MVN of zero puts 0xFFFFFFFF in R0 as the failure result, then jumps straight
                // to the epilogue without calling anything.
                uint ctxR0T003 = ~ctx.R0;
                ctx.N = (int)ctxR0T003 < 0;
                ctx.Z = ctxR0T003 == 0;
                ctx.R0 = ctxR0T003;
                Scheduler.Cycles += CPUTiming.JumpCycles(34038922U, true);
                goto LAB_0207648A;
            }
        LAB_02076470:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038880U, 5, true);
            // R7 now points just above the stack-argument slot. R7 is kept as the buffer pointer
            // for both calls that follow.
            ctx.R7 = ctx.R13 + 4U;
            ctx.R0 = ctx.R7;
            uint ctxR3T1 = ctx.R3;
            uint ctxR0T006 = 0U;
            // This addition of zero is a flag-setting register copy: R1 gets the structure word
            // and N, Z, C and V are recomputed from it, with C and V always false.
            uint ctxR3Sum = (uint)(ctxR3T1 + ctxR0T006);
            ctx.N = (int)ctxR3Sum < 0;
            ctx.Z = ctxR3Sum == 0;
            ctx.C = ctxR3Sum < ctxR3T1;
            ctx.V = (int)((ctxR3T1 ^ ctxR3Sum) & (ctxR0T006 ^ ctxR3Sum)) < 0;
            ctx.R1 = ctxR3Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038820U, true);
            // The return address is the label after the call with bit 0 set, which keeps the
            // callee returning in Thumb state.
            ctx.R14 = 34038907U;
            Recomp.PushActiveCall(34038906U);
            Funcs.FUN_02076424(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038906U)) return;
        LAB_0207647A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038880U, 3, true) + CPUTiming.FetchCycles(34038912U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34038932U);
            ctx.R3 = 35256250U;
            // R4, which holds the caller's R3, goes into the lowest local word so FUN_020759F8
            // sees it as a fifth argument on the stack.
            Memory.Write32(ctx.R13, ctx.R4);
            // R3 becomes a single byte read from a fixed address. It is zero-extended and passed
            // as the fourth register argument.
            ctx.R3 = Memory.Read8(ctx.R3);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint ctxR5T1 = ctx.R5;
            uint ctxR0T005 = 0U;
            uint ctxR5Sum = (uint)(ctxR5T1 + ctxR0T005);
            ctx.N = (int)ctxR5Sum < 0;
            ctx.Z = ctxR5Sum == 0;
            ctx.C = ctxR5Sum < ctxR5T1;
            ctx.V = (int)((ctxR5T1 ^ ctxR5Sum) & (ctxR0T005 ^ ctxR5Sum)) < 0;
            ctx.R2 = ctxR5Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036216U, true);
            ctx.R14 = 34038923U;
            Recomp.PushActiveCall(34038922U);
            Funcs.FUN_020759F8(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038922U)) return;
        LAB_0207648A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34038912U, 2, true);
            // Drops the 20-byte local frame first, so that R13 points at the saved R4 before the
            // five words are popped.
            ctx.R13 = ctx.R13 + 20U;
            uint ctxR13T9 = ctx.R13;
            ctx.R4 = Memory.Read32(ctxR13T9 + 0U);
            ctx.R5 = Memory.Read32(ctxR13T9 + 4U);
            ctx.R6 = Memory.Read32(ctxR13T9 + 8U);
            ctx.R7 = Memory.Read32(ctxR13T9 + 12U);
            uint cR14T2 = Memory.Read32(ctxR13T9 + 16U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T9, 5, false);
            ctx.R13 = (uint)(ctxR13T9 + 20U);
            Scheduler.Cycles += CPUTiming.JumpCycles(cR14T2, (cR14T2 & 1U) != 0);
            // A popped address equal to the entry link is an ordinary return and skips the switch.
            // Any other value is treated as a jump.
            if ((cR14T2 & 4294967294U) != link)
            {
                switch (cR14T2 & 4294967294U)
                {
                    case 34038870U: goto LAB_02076456;
                    case 34038896U: goto LAB_02076470;
                    case 34038922U: goto LAB_0207648A;
                    default:
                        // The test covers addresses from 34038854 (entry+2) to 34038935. If the
                        // address is below 34038854, the subtraction wraps to a large value and
                        // the test fails. An in-body address that is not a known label can't be
                        // continued and raises a JumpError.
                        if ((cR14T2 & 4294967294U) - 34038854U < 82U) throw Recomp.JumpError("FUN_02076444", 34038924U, cR14T2);
                        {
                            // For addresses outside this method, control passes to the target
                            // through IndirectJump. TailJump then gets the current R14 and the
                            // entry link, so control can come back to this method's caller.
                            uint indirectSaveLR = ctx.R14;
                            Recomp.IndirectJump(ctx, cR14T2);
                            Recomp.TailJump(ctx, indirectSaveLR, link);
                        }
                        break;
                }
            }
            // Only CPSR bit 5 changes. It is copied from bit 0 of the popped return address, and
            // all other bits stay as they are.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (cR14T2 & 1U) << 5, 255);
        }

        /// <summary>
        /// Fills one buffer and keeps a byte in R4 that starts as the R2 argument. If that byte is
        /// zero, it may be replaced from a second lookup. It then fills another buffer and passes
        /// that byte, the R1 argument and a fixed byte with bit 0 set on to FUN_02075A70.
        /// </summary>
        public static void FUN_02076498(RecompContext ctx)
        {
            Recomp.NoteEntry(34038936U);
            uint link = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34038956U)) goto LAB_020764AC;
                if (Recomp.TakePendingResume(34038972U)) goto LAB_020764BC;
                if (Recomp.TakePendingResume(34038980U)) goto LAB_020764C4;
                if (Recomp.TakePendingResume(34038990U)) goto LAB_020764CE;
                if (Recomp.TakePendingResume(34039016U)) goto LAB_020764E8;
            }
            // 02076498 f0 b5           push       { r4, r5, r6, r7, lr }
            Scheduler.Cycles += CPUTiming.FetchCycles(34038912U, 4, true) + CPUTiming.FetchCycles(34038944U, 6, true);
            Recomp.NoteBlock(ctx, 34038936U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34038936U);
            uint ctxR13T3 = ctx.R13;
            uint ctxR13T4 = (uint)(ctxR13T3 - 20);
            Memory.Write32(ctxR13T4 + 0U, ctx.R4);
            Memory.Write32(ctxR13T4 + 4U, ctx.R5);
            Memory.Write32(ctxR13T4 + 8U, ctx.R6);
            Memory.Write32(ctxR13T4 + 12U, ctx.R7);
            Memory.Write32(ctxR13T4 + 16U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T4, 5, true);
            ctx.R13 = (uint)(ctxR13T3 - 20);
            // The 36-byte local frame holds a byte slot at SP, a buffer at SP+4 and another buffer
            // at SP+20.
            ctx.R13 = (uint)(ctx.R13 - 36);
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R13 + 20U;
            // R5 keeps the caller's R0 pointer so the same word can be read again before the
            // second FUN_02076424 call.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R7;
            uint ctxR2T4 = ctx.R2;
            uint ctxR0T7 = 0U;
            uint ctxR4Sum = (uint)(ctxR2T4 + ctxR0T7);
            ctx.N = (int)ctxR4Sum < 0;
            ctx.Z = ctxR4Sum == 0;
            ctx.C = ctxR4Sum < ctxR2T4;
            ctx.V = (int)((ctxR2T4 ^ ctxR4Sum) & (ctxR0T7 ^ ctxR4Sum)) < 0;
            ctx.R4 = ctxR4Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038820U, true);
            ctx.R14 = 34038957U;
            Recomp.PushActiveCall(34038956U);
            Funcs.FUN_02076424(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038956U)) return;
        LAB_020764AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038944U, 2, true);
            uint ctxR4T5 = ctx.R4;
            ctx.Z = ctxR4T5 == 0;
            // A non-zero R2 argument skips the FUN_02075B6C lookup altogether.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34038980U, true);
                goto LAB_020764C4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34038944U, 6, true);
            ctx.R0 = ctx.R7;
            uint ctxR6T7 = ctx.R6;
            // The call receives the SP+20 buffer, the R1 argument, a pointer to the byte slot at
            // SP, and 0 in R3.
            uint ctxR5T6 = 0U;
            uint ctxR6Sum = (uint)(ctxR6T7 + ctxR5T6);
            ctx.C = ctxR6Sum < ctxR6T7;
            ctx.V = (int)((ctxR6T7 ^ ctxR6Sum) & (ctxR5T6 ^ ctxR6Sum)) < 0;
            ctx.R1 = ctxR6Sum;
            ctx.R2 = ctx.R13;
            uint ctxR3T6 = 0U;
            ctx.N = (int)ctxR3T6 < 0;
            ctx.Z = ctxR3T6 == 0;
            ctx.R3 = ctxR3T6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036588U, true);
            ctx.R14 = 34038973U;
            Recomp.PushActiveCall(34038972U);
            Funcs.FUN_02075B6C(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038972U)) return;
        LAB_020764BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038944U, 2, true);
            uint ctxR0T8 = ctx.R0;
            ctx.Z = ctxR0T8 == 0;
            // A zero R0 from FUN_02075B6C leaves R4 as it is. Otherwise R4 takes the byte the call
            // could have written at SP.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34038980U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34038976U, 2, true);
                ctx.R0 = ctx.R13;
                ctx.R4 = Memory.Read8(ctx.R0);
            }
        LAB_020764C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038976U, 5, true);
            // The SP+4 buffer is separate from the SP+20 one, so filling it leaves the first
            // result intact.
            ctx.R7 = ctx.R13 + 4U;
            ctx.R1 = Loads.Word(ctx.R5);
            uint ctxR7T11 = ctx.R7;
            uint ctxR0T9 = 0U;
            uint ctxR1Sum = (uint)(ctxR7T11 + ctxR0T9);
            ctx.N = (int)ctxR1Sum < 0;
            ctx.Z = ctxR1Sum == 0;
            ctx.C = ctxR1Sum < ctxR7T11;
            ctx.V = (int)((ctxR7T11 ^ ctxR1Sum) & (ctxR0T9 ^ ctxR1Sum)) < 0;
            ctx.R0 = ctxR1Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038820U, true);
            ctx.R14 = 34038991U;
            Recomp.PushActiveCall(34038990U);
            Funcs.FUN_02076424(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038990U)) return;
        LAB_020764CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34038976U, 9, true) + CPUTiming.FetchCycles(34039008U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34039020U);
            ctx.R3 = 35256250U;
            ctx.R2 = ctx.R4;
            // R4 is reused for the fixed byte once its earlier value has been moved to R2 as the
            // third argument.
            ctx.R4 = Memory.Read8(ctx.R3);
            ctx.R3 = 1U;
            ctx.R0 = ctx.R7;
            // Bit 0 is cleared and then set, so the byte always goes out odd. Example: 6 becomes 7
            // and 5 stays 5.
            ctx.R4 = ctx.R4 & ~ctx.R3;
            ctx.R3 = 1U;
            ctx.R3 = ctx.R3 | ctx.R4;
            // The shift left and right by 16 keeps only the low 16 bits. A byte value passes
            // through unchanged, and C takes bit 15, which is 0 here.
            ctx.R3 = ctx.R3 << 16;
            uint ctxR6T10 = ctx.R6;
            uint ctxR1T7 = 0U;
            uint ctxR1Sum2 = (uint)(ctxR6T10 + ctxR1T7);
            ctx.V = (int)((ctxR6T10 ^ ctxR1Sum2) & (ctxR1T7 ^ ctxR1Sum2)) < 0;
            ctx.R1 = ctxR1Sum2;
            uint ctxR3T7 = ctx.R3 >> 16;
            ctx.N = (int)ctxR3T7 < 0;
            ctx.Z = ctxR3T7 == 0;
            ctx.C = (ctx.R3 & 0x8000) != 0;
            ctx.R3 = ctxR3T7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036336U, true);
            ctx.R14 = 34039017U;
            Recomp.PushActiveCall(34039016U);
            Funcs.FUN_02075A70(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039016U)) return;
        LAB_020764E8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34039008U, 2, true);
            // Releases the 36-byte frame before the five saved registers are popped.
            ctx.R13 = ctx.R13 + 36U;
            uint ctxR13T12 = ctx.R13;
            ctx.R4 = Memory.Read32(ctxR13T12 + 0U);
            ctx.R5 = Memory.Read32(ctxR13T12 + 4U);
            ctx.R6 = Memory.Read32(ctxR13T12 + 8U);
            ctx.R7 = Memory.Read32(ctxR13T12 + 12U);
            uint cR14T6 = Memory.Read32(ctxR13T12 + 16U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T12, 5, false);
            ctx.R13 = (uint)(ctxR13T12 + 20U);
            Scheduler.Cycles += CPUTiming.JumpCycles(cR14T6, (cR14T6 & 1U) != 0);
            if ((cR14T6 & 4294967294U) != link)
            {
                switch (cR14T6 & 4294967294U)
                {
                    // LAB_020764C4 is this method's only known re-entry target. Other in-body
                    // addresses from 34038938 to 34039023 raise a JumpError.
                    case 34038980U: goto LAB_020764C4;
                    default:
                        if ((cR14T6 & 4294967294U) - 34038938U < 86U) throw Recomp.JumpError("FUN_02076498", 34039018U, cR14T6);
                        {
                            uint indirectSaveLR = ctx.R14;
                            Recomp.IndirectJump(ctx, cR14T6);
                            Recomp.TailJump(ctx, indirectSaveLR, link);
                        }
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (cR14T6 & 1U) << 5, 255);
        }

        /// <summary>
        /// Fills a 16-byte stack buffer from the word at the caller's R0. It then calls
        /// FUN_02075A70 with that buffer, the R1 and R2 arguments, and the fixed byte unchanged.
        /// Unlike FUN_02076498, it does not force bit 0 of the byte.
        /// </summary>
        public static void FUN_020764F0(RecompContext ctx)
        {
            Recomp.NoteEntry(34039024U);
            uint link = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34039044U)) goto LAB_02076504;
                if (Recomp.TakePendingResume(34039058U)) goto LAB_02076512;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34039008U, 8, true) + CPUTiming.FetchCycles(34039040U, 2, true);
            Recomp.NoteBlock(ctx, 34039024U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34039024U);
            uint ctxR13T8 = ctx.R13;
            uint ctxR13T9 = (uint)(ctxR13T8 - 16);
            Memory.Write32(ctxR13T9 + 0U, ctx.R4);
            Memory.Write32(ctxR13T9 + 4U, ctx.R5);
            Memory.Write32(ctxR13T9 + 8U, ctx.R6);
            Memory.Write32(ctxR13T9 + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T9, 4, true);
            ctx.R13 = (uint)(ctxR13T8 - 16);
            // Reserves 16 bytes of locals below the four saved words, and R6 points at them for
            // both calls.
            ctx.R13 = (uint)(ctx.R13 - 16);
            ctx.R3 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R13;
            // R3 only carries the caller's pointer here; R3 is then loaded with the fixed byte
            // before the second call.
            ctx.R1 = Loads.Word(ctx.R3);
            ctx.R0 = ctx.R6;
            uint ctxR2T8 = ctx.R2;
            uint ctxR0T10 = 0U;
            uint ctxR4Sum = (uint)(ctxR2T8 + ctxR0T10);
            ctx.N = (int)ctxR4Sum < 0;
            ctx.Z = ctxR4Sum == 0;
            ctx.C = ctxR4Sum < ctxR2T8;
            ctx.V = (int)((ctxR2T8 ^ ctxR4Sum) & (ctxR0T10 ^ ctxR4Sum)) < 0;
            ctx.R4 = ctxR4Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038820U, true);
            ctx.R14 = 34039045U;
            Recomp.PushActiveCall(34039044U);
            Funcs.FUN_02076424(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039044U)) return;
        LAB_02076504:
            Scheduler.Cycles += CPUTiming.FetchCycles(34039040U, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34039064U);
            ctx.R3 = 35256250U;
            ctx.R0 = ctx.R6;
            // The byte is zero-extended and passed raw as the fourth argument.
            ctx.R3 = Memory.Read8(ctx.R3);
            ctx.R1 = ctx.R5;
            uint ctxR4T9 = ctx.R4;
            uint ctxR3T9 = 0U;
            uint ctxR2Sum = (uint)(ctxR4T9 + ctxR3T9);
            ctx.N = (int)ctxR2Sum < 0;
            ctx.Z = ctxR2Sum == 0;
            ctx.C = ctxR2Sum < ctxR4T9;
            ctx.V = (int)((ctxR4T9 ^ ctxR2Sum) & (ctxR3T9 ^ ctxR2Sum)) < 0;
            ctx.R2 = ctxR2Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036336U, true);
            ctx.R14 = 34039059U;
            Recomp.PushActiveCall(34039058U);
            Funcs.FUN_02075A70(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039058U)) return;
        LAB_02076512:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34039040U, 2, true);
            ctx.R13 = ctx.R13 + 16U;
            uint ctxR13T10 = ctx.R13;
            ctx.R4 = Memory.Read32(ctxR13T10 + 0U);
            ctx.R5 = Memory.Read32(ctxR13T10 + 4U);
            ctx.R6 = Memory.Read32(ctxR13T10 + 8U);
            uint cR14T4 = Memory.Read32(ctxR13T10 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T10, 4, false);
            ctx.R13 = (uint)(ctxR13T10 + 16U);
            Scheduler.Cycles += CPUTiming.JumpCycles(cR14T4, (cR14T4 & 1U) != 0);
            if ((cR14T4 & 4294967294U) != link)
            {
                // The range stops at 34039067, just before the next method's entry. There is no
                // re-entry label to accept, so any in-body address raises a JumpError.
                if ((cR14T4 & 4294967294U) - 34039026U < 42U) throw Recomp.JumpError("FUN_020764F0", 34039060U, cR14T4);
                {
                    uint indirectSaveLR = ctx.R14;
                    Recomp.IndirectJump(ctx, cR14T4);
                    Recomp.TailJump(ctx, indirectSaveLR, link);
                }
            }
            // As in the other exits, only the Thumb bit of CPSR is taken from the popped address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (cR14T4 & 1U) << 5, 255);
        }

        /// <summary>
        /// Fills a 16-byte stack buffer from the word at the caller's R0. It then calls
        /// FUN_02075B6C with that buffer and the caller's R1, R2 and R3, and leaves that call's R0
        /// as its result.
        /// </summary>
        public static void FUN_0207651C(RecompContext ctx)
        {
            Recomp.NoteEntry(34039068U);
            uint link = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34039088U)) goto LAB_02076530;
                if (Recomp.TakePendingResume(34039100U)) goto LAB_0207653C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34039040U, 2, true) + CPUTiming.FetchCycles(34039072U, 8, true);
            Recomp.NoteBlock(ctx, 34039068U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34039068U);
            uint ctxR13T13 = ctx.R13;
            uint ctxR13T14 = (uint)(ctxR13T13 - 24);
            // R3 is pushed with the other callee-saved registers, so the epilogue brings back the
            // caller's R3 as well.
            Memory.Write32(ctxR13T14 + 0U, ctx.R3);
            Memory.Write32(ctxR13T14 + 4U, ctx.R4);
            Memory.Write32(ctxR13T14 + 8U, ctx.R5);
            Memory.Write32(ctxR13T14 + 12U, ctx.R6);
            Memory.Write32(ctxR13T14 + 16U, ctx.R7);
            Memory.Write32(ctxR13T14 + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T14, 6, true);
            ctx.R13 = (uint)(ctxR13T13 - 24);
            // The 16 local bytes sit right at SP, so R0 = R13 is the buffer passed to both calls.
            ctx.R13 = (uint)(ctx.R13 - 16);
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R6);
            ctx.R4 = ctx.R2;
            uint ctxR3T14 = ctx.R3;
            uint ctxR3T15 = 0U;
            // R3 is kept in R7 because FUN_02076424 may overwrite the argument registers.
            uint ctxR3Sum = (uint)(ctxR3T14 + ctxR3T15);
            ctx.N = (int)ctxR3Sum < 0;
            ctx.Z = ctxR3Sum == 0;
            ctx.C = ctxR3Sum < ctxR3T14;
            ctx.V = (int)((ctxR3T14 ^ ctxR3Sum) & (ctxR3T15 ^ ctxR3Sum)) < 0;
            ctx.R7 = ctxR3Sum;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038820U, true);
            ctx.R14 = 34039089U;
            Recomp.PushActiveCall(34039088U);
            Funcs.FUN_02076424(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039088U)) return;
        LAB_02076530:
            Scheduler.Cycles += CPUTiming.FetchCycles(34039072U, 6, true);
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R4;
            uint ctxR7T16 = ctx.R7;
            uint ctxR0T16 = 0U;
            // The flag-setting copy restores the caller's R3 as the fourth argument; its other
            // registers come back from R5 and R4.
            uint ctxR7Sum = (uint)(ctxR7T16 + ctxR0T16);
            ctx.N = (int)ctxR7Sum < 0;
            ctx.Z = ctxR7Sum == 0;
            ctx.C = ctxR7Sum < ctxR7T16;
            ctx.V = (int)((ctxR7T16 ^ ctxR7Sum) & (ctxR0T16 ^ ctxR7Sum)) < 0;
            ctx.R3 = ctxR7Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036588U, true);
            ctx.R14 = 34039101U;
            Recomp.PushActiveCall(34039100U);
            Funcs.FUN_02075B6C(ctx);
            Recomp.PopActiveCall();
            // Fold jump
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039100U)) return;
        LAB_0207653C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34039072U, 2, true);
            // Frees the local frame. The six-word pop then restores R3 to R7 and takes the return
            // address from the sixth word.
            ctx.R13 = ctx.R13 + 16U;
            uint ctxR13T15 = ctx.R13;
            ctx.R3 = Memory.Read32(ctxR13T15 + 0U);
            ctx.R4 = Memory.Read32(ctxR13T15 + 4U);
            ctx.R5 = Memory.Read32(ctxR13T15 + 8U);
            ctx.R6 = Memory.Read32(ctxR13T15 + 12U);
            ctx.R7 = Memory.Read32(ctxR13T15 + 16U);
            uint cR14T8 = Memory.Read32(ctxR13T15 + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctxR13T15, 6, false);
            ctx.R13 = (uint)(ctxR13T15 + 24U);
            Scheduler.Cycles += CPUTiming.JumpCycles(cR14T8, (cR14T8 & 1U) != 0);
            if ((cR14T8 & 4294967294U) != link)
            {
                // The range runs from 34039070 to 34039103 and there are no re-entry labels, so
                // any in-body return address raises a JumpError.
                if ((cR14T8 & 4294967294U) - 34039070U < 34U) throw Recomp.JumpError("FUN_0207651C", 34039102U, cR14T8);
                {
                    uint indirectSaveLR = ctx.R14;
                    Recomp.IndirectJump(ctx, cR14T8);
                    Recomp.TailJump(ctx, indirectSaveLR, link);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (cR14T8 & 1U) << 5, 255);
        }
    }
}
