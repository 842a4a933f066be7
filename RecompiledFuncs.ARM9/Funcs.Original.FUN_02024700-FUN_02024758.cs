/*
 * Emulates three ARM Thumb routines that share one 32-bit mask word read from 0x2121800 + 0x34.
 * Each runs against the registers and flags in ctx and charges bus and branch timing to Cycles.
 * FUN_02024700 and FUN_02024758 test bits of R1 against that word. When the test passes, they make
 * their calls, set R4 to 0x212188C and call FUN_020245F8 with it in R0 until it returns nonzero,
 * calling FUN_020249A8 before the first try and each retry. FUN_02024758 first hands R0 and R1 to
 * FUN_02024730, which clears those bits from the mask word and calls FUN_02024648. Every method
 * pushes R4 and LR, keeps resume labels after its calls, and returns by popping them.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Does real work only when R1 holds bits outside the mask word at 0x2121834: it calls
        /// FUN_02024610 and FUN_020249A8, then runs the FUN_020245F8 retry loop. When every R1 bit
        /// is already in the mask, it only pushes and pops.
        /// </summary>
        public static void FUN_02024700(RecompContext ctx) {
            NoteEntry(0x2024700u);
            // Entry LR with the Thumb bit cleared. The epilogue compares the popped return address
            // with it to tell a plain return from a changed stack slot.
            uint __savedReturn = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the call whose return address
            // matches, so the prologue's push is not repeated. 0x2024726 resumes at L5, the
            // epilogue itself.
            if (HasPendingResume) {
                if (TakePendingResume(0x2024710u)) {
                    goto L0;
                }
                if (TakePendingResume(0x2024714u)) {
                    goto L1;
                }
                if (TakePendingResume(0x2024718u)) {
                    goto L2;
                }
                if (TakePendingResume(0x202471Cu)) {
                    goto L3;
                }
                if (TakePendingResume(0x2024722u)) {
                    goto L4;
                }
                if (TakePendingResume(0x2024726u)) {
                    goto L5;
                }
            }
            // Charges fetch time, records the block and services due events before any guest state
            // changes. The same pattern recurs at L2, the loop's re-entry block.
            Cycles += CPUTiming.FetchCycles(0x2024700u, 6, true);
            NoteBlock(ctx, 0x2024700u);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x2024700u);
            }
            // Pushes R4 then LR as a two-word store below the old SP. SequentialSaving is
            // subtracted once for the two-word burst.
            uint newSp = ctx.R13 - 8;
            uint pushAddr = newSp;
            Write32(pushAddr, ctx.R4);
            Write32(pushAddr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 += 0xFFFFFFF8;
            Cycles += CPUTiming.ReadWordCycles(0x2024728u);
            ctx.R3 = 0x2121800u;
            // R3 = mask & R1, then R1 is compared with it, so Z is set only when R1 has no bits
            // outside the mask. Example: mask 0x0F with R1 0x03 gives R3 0x03, Z set, skip to the
            // epilogue; R1 0x13 gives 0x03, Z clear, so the calls proceed.
            ctx.R3 = Word(ctx.R3 + 0x34u);
            ctx.R3 = ctx.R3 & ctx.R1;
            uint maskedLhs = ctx.R1;
            uint maskedRhs = ctx.R3;
            uint maskedDiff = maskedLhs - maskedRhs;
            ctx.N = (int)maskedDiff < 0;
            ctx.Z = maskedDiff == 0;
            ctx.C = maskedLhs >= maskedRhs;
            ctx.V = (int)((maskedLhs ^ maskedRhs) & (maskedLhs ^ maskedDiff)) < 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x2024726u, true);
                goto L5;
            }
            Cycles += CPUTiming.FetchCycles(0x2024700u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x2024610u, true);
            // LR gets the return address with bit 0 set to mark a Thumb return. PushActiveCall and
            // PopActiveCall bracket the call with the same address without bit 0.
            ctx.R14 = 0x2024711u;
            Recomp.PushActiveCall(0x2024710u);
            Funcs.FUN_02024610(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this return point, the method exits
            // at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024710u)) {
                return;
            }
            L0:;
            Cycles += CPUTiming.FetchCycles(0x2024700u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x2024715u;
            Recomp.PushActiveCall(0x2024714u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024714u)) {
                return;
            }
            L1:;
            Cycles += CPUTiming.FetchCycles(0x2024700u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x202472Cu);
            // R4 is set once here and copied into R0 on every pass through L3, so each
            // FUN_020245F8 attempt gets the same argument.
            ctx.R4 = 0x212188Cu;
            Cycles += CPUTiming.JumpCycles(0x202471Cu, true);
            goto L3;
            // Retry path, reached when FUN_020245F8 returned 0: it services events, calls
            // FUN_020249A8 and falls into L3 to try again.
            L2:;
            Cycles += CPUTiming.FetchCycles(0x2024700u, 2, true);
            NoteBlock(ctx, 0x2024718u);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x2024718u);
            }
            Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x202471Du;
            Recomp.PushActiveCall(0x202471Cu);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202471Cu)) {
                return;
            }
            L3:;
            Cycles += CPUTiming.FetchCycles(0x2024700u, 2, true) + CPUTiming.FetchCycles(0x2024720u, 1, true);
            // Copies R4 into R0 by adding zero, setting N and Z from the value. C and V always
            // come out clear because adding zero cannot carry or overflow.
            uint argValue = ctx.R4;
            uint argZero = 0;
            uint argSum = argValue + argZero;
            ctx.N = (int)argSum < 0;
            ctx.Z = argSum == 0;
            ctx.C = argSum < argValue;
            ctx.V = (int)((argValue ^ argSum) & (argZero ^ argSum)) < 0;
            ctx.R0 = argSum;
            Cycles += CPUTiming.JumpCycles(0x20245F8u, true);
            ctx.R14 = 0x2024723u;
            Recomp.PushActiveCall(0x2024722u);
            Funcs.FUN_020245F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024722u)) {
                return;
            }
            L4:;
            Cycles += CPUTiming.FetchCycles(0x2024720u, 2, true);
            // Compares R0 with zero: a zero result loops back to L2, and any other value falls
            // through to the epilogue. C is always set here.
            uint resultValue = ctx.R0;
            uint resultZero = 0;
            uint resultDiff = resultValue - resultZero;
            ctx.N = (int)resultDiff < 0;
            ctx.Z = resultDiff == 0;
            ctx.C = resultValue >= resultZero;
            ctx.V = (int)((resultValue ^ resultZero) & (resultValue ^ resultDiff)) < 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x2024718u, true);
                goto L2;
            }
            L5:;
            // Pops R4 and the return address. A match with __savedReturn returns normally via L6.
            // 0x2024718 or 0x202471C continue at L2 or L3 in this method, and 0x2024726, the pop
            // itself, pops another frame.
            uint sp, popAddr, returnAddr, returnTarget, savedLr;
            do {
                Cycles += 1 + CPUTiming.FetchCycles(0x2024720u, 1, true);
                sp = ctx.R13;
                popAddr = sp;
                ctx.R4 = Read32(popAddr);
                returnAddr = Read32(popAddr + 4);
                Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                ctx.R13 = sp + 8;
                Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                if ((returnAddr & ~1u) == __savedReturn) {
                    goto L6;
                }
                returnTarget = returnAddr & ~1u;
                switch (returnTarget) {
                    case 0x2024718u:
                        goto L2;
                    case 0x202471Cu:
                        goto L3;
                }
            } while (returnTarget == 0x2024726u);
            // 33703682 is 0x2024702, so any other address from 0x2024702 through 0x202472F, inside
            // this routine but at no label, throws. Addresses outside go to IndirectJump and then
            // TailJump with the current LR and the entry return address.
            if ((returnAddr & ~1u) - 33703682 < 0x2E) {
                throw Recomp.JumpError("FUN_02024700", 0x2024726u, returnAddr);
            }
            savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddr);
            Recomp.TailJump(ctx, savedLr, __savedReturn);
            L6: ;
            // CPSR bit 5 is the Thumb bit. It is copied from bit 0 of the return address so the
            // state matches the address returned to.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddr & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Copies R0 to R2 and R1 to R3. If the mask word shares any bit with R3, it clears those
        /// bits, stores the mask back and calls FUN_02024648 with R0 = 0x212188C and R1 = 0;
        /// otherwise nothing is written or called. Example: mask 0x0F with R1 0x05 stores 0x0A,
        /// while R1 0x30 stores nothing.
        /// </summary>
        public static void FUN_02024730(RecompContext ctx) {
            NoteEntry(0x2024730u);
            uint __savedReturn = ctx.R14 & ~1u;
            // The only resume point is after the FUN_02024648 call, which is also the epilogue.
            if (HasPendingResume && TakePendingResume(0x202474Eu)) {
                goto L0;
            }
            Cycles += CPUTiming.FetchCycles(0x2024720u, 8, true);
            NoteBlock(ctx, 0x2024730u);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x2024730u);
            }
            uint newSp = ctx.R13 - 8;
            uint pushAddr = newSp;
            Write32(pushAddr, ctx.R4);
            Write32(pushAddr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 += 0xFFFFFFF8;
            ctx.R2 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(0x2024750u);
            ctx.R0 = 0x2121800u;
            ctx.R3 = ctx.R1;
            ctx.R4 = Word(ctx.R0 + 0x34u);
            // Adding zero sets only C and V, both clear. N and Z come from the bit test below, so
            // the final flags mix two separate operations.
            uint flagsValue = ctx.R4;
            uint flagsZero = 0;
            uint flagsSum = flagsValue + flagsZero;
            ctx.C = flagsSum < flagsValue;
            ctx.V = (int)((flagsValue ^ flagsSum) & (flagsZero ^ flagsSum)) < 0;
            ctx.R1 = flagsSum;
            uint testBits = ctx.R1 & ctx.R3;
            ctx.N = (int)testBits < 0;
            ctx.Z = testBits == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x202474Eu, true);
                goto L0;
            }
            Cycles += CPUTiming.FetchCycles(0x2024740u, 7, true);
            // R1 = mask with the R3 bits cleared. R4 still holds the unchanged mask until the pop
            // restores the caller's R4.
            ctx.R1 = ~ctx.R3;
            ctx.R1 = ctx.R1 & ctx.R4;
            Write32(ctx.R0 + 0x34u, ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(0x2024754u);
            // R1 = 0 with N clear and Z set. C and V keep the values from the add above.
            ctx.R0 = 0x212188Cu;
            uint zeroValue = 0;
            ctx.N = (int)zeroValue < 0;
            ctx.Z = zeroValue == 0;
            ctx.R1 = zeroValue;
            Cycles += CPUTiming.JumpCycles(0x2024648u, true);
            ctx.R14 = 0x202474Fu;
            Recomp.PushActiveCall(0x202474Eu);
            Funcs.FUN_02024648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202474Eu)) {
                return;
            }
            L0:;
            uint returnAddr;
            // Pops R4 and the return address. The loop repeats only when the popped address is
            // 0x202474E, the epilogue itself, and breaks on a plain return.
            while (true) {
                Cycles += 1 + CPUTiming.FetchCycles(0x2024740u, 1, true);
                uint sp = ctx.R13;
                uint popAddr = sp;
                ctx.R4 = Read32(popAddr);
                returnAddr = Read32(popAddr + 4);
                Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                ctx.R13 = sp + 8;
                Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                if ((returnAddr & ~1u) != __savedReturn) {
                    if ((returnAddr & ~1u) == 0x202474Eu) {
                        continue;
                    }
                    // 33703730 is 0x2024732, so the guard throws for popped addresses 0x2024732
                    // through 0x2024757, which fall in this routine with no matching label.
                    if ((returnAddr & ~1u) - 33703730 < 0x26) {
                        throw Recomp.JumpError("FUN_02024730", 0x202474Eu, returnAddr);
                    }
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, savedLr, __savedReturn);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddr & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Does real work only if the mask word shares any bit with R1. It then calls FUN_02024730
        /// with the caller's R0 and R1, which clears those bits, followed by the same FUN_020249A8
        /// and FUN_020245F8 loop on 0x212188C as FUN_02024700. Unlike FUN_02024700, the test is any
        /// bit in common, not bits outside the mask.
        /// </summary>
        public static void FUN_02024758(RecompContext ctx) {
            NoteEntry(0x2024758u);
            uint __savedReturn = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x2024766u)) {
                    goto L0;
                }
                if (TakePendingResume(0x202476Au)) {
                    goto L1;
                }
                if (TakePendingResume(0x202476Eu)) {
                    goto L2;
                }
                if (TakePendingResume(0x2024772u)) {
                    goto L3;
                }
                if (TakePendingResume(0x2024778u)) {
                    goto L4;
                }
                if (TakePendingResume(0x202477Cu)) {
                    goto L5;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x2024740u, 4, true) + CPUTiming.FetchCycles(0x2024760u, 1, true);
            NoteBlock(ctx, 0x2024758u);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x2024758u);
            }
            uint newSp = ctx.R13 - 8;
            uint pushAddr = newSp;
            Write32(pushAddr, ctx.R4);
            Write32(pushAddr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 += 0xFFFFFFF8;
            Cycles += CPUTiming.ReadWordCycles(0x2024780u);
            ctx.R2 = 0x2121800u;
            ctx.R2 = Word(ctx.R2 + 0x34u);
            // Z is set when mask & R1 is zero. Example: mask 0x0F with R1 0x30 skips to the
            // epilogue, while R1 0x05 goes on.
            uint testBits = ctx.R2 & ctx.R1;
            ctx.N = (int)testBits < 0;
            ctx.Z = testBits == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x202477Cu, true);
                goto L5;
            }
            Cycles += CPUTiming.FetchCycles(0x2024760u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x2024730u, true);
            ctx.R14 = 0x2024767u;
            Recomp.PushActiveCall(0x2024766u);
            // R0 and R1 still hold the caller's values. R2 was overwritten with the mask word, but
            // FUN_02024730 replaces R2 from R0 before using it.
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024766u)) {
                return;
            }
            L0:;
            Cycles += CPUTiming.FetchCycles(0x2024760u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x202476Bu;
            Recomp.PushActiveCall(0x202476Au);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202476Au)) {
                return;
            }
            L1:;
            Cycles += CPUTiming.FetchCycles(0x2024760u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x2024784u);
            ctx.R4 = 0x212188Cu;
            Cycles += CPUTiming.JumpCycles(0x2024772u, true);
            goto L3;
            L2:;
            // Retry path, reached when FUN_020245F8 returned 0: it services due events, then calls
            // FUN_020249A8 before trying again at L3.
            Cycles += CPUTiming.FetchCycles(0x2024760u, 2, true);
            NoteBlock(ctx, 0x202476Eu);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x202476Eu);
            }
            Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x2024773u;
            Recomp.PushActiveCall(0x2024772u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024772u)) {
                return;
            }
            L3:;
            Cycles += CPUTiming.FetchCycles(0x2024760u, 3, true);
            // Copies R4 into R0 by adding zero, so C and V end clear and Z reports whether the
            // argument is zero.
            uint argValue = ctx.R4;
            uint argZero = 0;
            uint argSum = argValue + argZero;
            ctx.N = (int)argSum < 0;
            ctx.Z = argSum == 0;
            ctx.C = argSum < argValue;
            ctx.V = (int)((argValue ^ argSum) & (argZero ^ argSum)) < 0;
            ctx.R0 = argSum;
            Cycles += CPUTiming.JumpCycles(0x20245F8u, true);
            ctx.R14 = 0x2024779u;
            Recomp.PushActiveCall(0x2024778u);
            Funcs.FUN_020245F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024778u)) {
                return;
            }
            L4:;
            Cycles += CPUTiming.FetchCycles(0x2024760u, 2, true);
            uint resultValue = ctx.R0;
            uint resultZero = 0;
            uint resultDiff = resultValue - resultZero;
            ctx.N = (int)resultDiff < 0;
            ctx.Z = resultDiff == 0;
            ctx.C = resultValue >= resultZero;
            ctx.V = (int)((resultValue ^ resultZero) & (resultValue ^ resultDiff)) < 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x202476Eu, true);
                goto L2;
            }
            L5:;
            // Same epilogue as FUN_02024700: 0x202476E and 0x2024772 map back to L2 and L3, and
            // 0x202477C pops again. Other addresses from 0x202475A (33703770) through 0x2024787
            // throw.
            uint sp, popAddr, returnAddr, returnTarget, savedLr;
            do {
                Cycles += 1 + CPUTiming.FetchCycles(0x2024760u, 1, true);
                sp = ctx.R13;
                popAddr = sp;
                ctx.R4 = Read32(popAddr);
                returnAddr = Read32(popAddr + 4);
                Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                ctx.R13 = sp + 8;
                Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                if ((returnAddr & ~1u) == __savedReturn) {
                    goto L6;
                }
                returnTarget = returnAddr & ~1u;
                switch (returnTarget) {
                    case 0x202476Eu:
                        goto L2;
                    case 0x2024772u:
                        goto L3;
                }
            } while (returnTarget == 0x202477Cu);
            if ((returnAddr & ~1u) - 33703770 < 0x2E) {
                throw Recomp.JumpError("FUN_02024758", 0x202477Cu, returnAddr);
            }
            savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddr);
            Recomp.TailJump(ctx, savedLr, __savedReturn);
            L6: ;
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddr & 1) << 5, 0xFF);
        }
    }
}
