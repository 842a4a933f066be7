/*
 * Runs one ARM9 Thumb routine on a shared register context, emulated memory and cycle scheduler.
 * It saves R3 to R7 and R14 on the emulated stack and builds a base pointer R4 from a word at a
 * fixed address. If R1 is nonzero, it calls FUN_020D4560, FUN_0206A638, FUN_0206BF14 and
 * FUN_0206BF90 in that order, fills fields at R4+32 to R4+44 and three words behind the pointer
 * FUN_0206BF90 returns, then calls FUN_0206A638(R4, 1). Every call site has a resume label, so an
 * unwinding stack can re-enter in mid-routine. Both exits restore the saved registers and treat a
 * popped return address other than the caller's as a jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>ARM9 0x020D4598.</summary>
            public static void FUN_020D4598(RecompContext ctx) {
                Recomp.NoteEntry(34424216u);
                // Bit 0 only marks Thumb state, so it is cleared before comparing with the popped
                // return address.
                uint returnAddress = ctx.R14 & 4294967294u;
                // On resume, jump straight to the saved label. The entry cycle charge and the
                // register push below are skipped, because they already ran on the first pass.
                if (Recomp.HasPendingResume) {
                    // The list holds the return label of each call site and every branch target,
                    // so a resume can land in the middle of the R5 remap or on the R1 == 0 path.
                    if (Recomp.TakePendingResume(34424238u)) goto l_34424238;
                    if (Recomp.TakePendingResume(34424250u)) goto l_34424250;
                    if (Recomp.TakePendingResume(34424262u)) goto l_34424262;
                    if (Recomp.TakePendingResume(34424284u)) goto l_34424284;
                    if (Recomp.TakePendingResume(34424298u)) goto l_34424298;
                    if (Recomp.TakePendingResume(34424302u)) goto l_34424302;
                    if (Recomp.TakePendingResume(34424306u)) goto l_34424306;
                    if (Recomp.TakePendingResume(34424308u)) goto l_34424308;
                    if (Recomp.TakePendingResume(34424338u)) goto l_34424338;
                    if (Recomp.TakePendingResume(34424340u)) goto l_34424340;
                    if (Recomp.TakePendingResume(34424348u)) goto l_34424348;
                }
                // The entry block's fetch cost is charged before Cycles is compared with
                // NextEvent, so HandleEvents sees it before any register is saved.
                Scheduler.Cycles += CPUTiming.FetchCycles(34424192u, 4, true) + CPUTiming.FetchCycles(34424224u, 4, true);
                Recomp.NoteBlock(ctx, 34424216u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34424216u);
                }
                // The pre-push stack pointer is kept so every store offset is taken from one base.
                uint stackPointer = ctx.R13;
                // Six words (R3 to R7 and R14) take 24 bytes. The pops read them back at the same
                // offsets, so the order must match.
                uint pushBase = stackPointer - 24u;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4u, ctx.R4);
                Memory.Write32(pushBase + 8u, ctx.R5);
                Memory.Write32(pushBase + 12u, ctx.R6);
                Memory.Write32(pushBase + 16u, ctx.R7);
                Memory.Write32(pushBase + 20u, ctx.R14);
                // Sequential stores cost less than separate ones; the difference is credited back.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                // R13 is lowered only after all six stores have used the old value.
                ctx.R13 = stackPointer - 24u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34424352u);
                ctx.R2 = 35250668u;
                // R3 is the word read from the fixed address in R2; R2 is then reused as the shift
                // operand for the 480 offset.
                ctx.R3 = Loads.Word(ctx.R2);
                ctx.R2 = 30u;
                // 30 << 4 = 480, so R4 is the loaded word plus 480.
                ctx.R2 <<= 4;
                // R4 is not changed again before the pop. It is the R0 argument of every call
                // except FUN_020D4560 and the base of the field stores.
                ctx.R4 = ctx.R3 + ctx.R2;
                // NZCV are set as a compare of R1 with zero would set them; only Z is read, and it
                // picks the path.
                uint compareLeft = ctx.R1;
                uint compareRight = 0u;
                uint compareResult = compareLeft - compareRight;
                ctx.N = (int)compareResult < 0;
                ctx.Z = compareResult == 0;
                ctx.C = compareLeft >= compareRight;
                ctx.V = (int)((compareLeft ^ compareRight) & (compareLeft ^ compareResult)) < 0;
                // With R1 == 0, the setup is skipped: only FUN_0206A638(R4, 0) runs before
                // returning.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34424340u, true);
                    goto l_34424340;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34424224u, 3, true);
                // FUN_020D4560 gets the caller's R0 unchanged and, in R1, the word at R0+32, which
                // overwrites the incoming R1.
                ctx.R1 = Loads.Word(ctx.R0 + 32u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34424160u, true);
                // The return address is the resume label with bit 0 set for Thumb. 34424239 is
                // 34424238 | 1.
                ctx.R14 = 34424239u;
                // The label pushed here is the one this frame will resume at if the callee
                // unwinds.
                Recomp.PushActiveCall(34424238u);
                Funcs.FUN_020D4560(ctx);
                Recomp.PopActiveCall();
                // While unwinding, leave unless this frame is the resume target. Otherwise
                // continue at the label as if the call had returned.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424238u)) {
                    return;
                }
                l_34424238:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424224u, 6, true);
                // R5, R6 and R7 carry values across the calls; under the ARM calling convention
                // they are callee-saved.
                ctx.R5 = ctx.R0;
                // Adding zero copies R4 into R0. Only C and V come from this add, because N and Z
                // are then set by the move of 0 into R7.
                uint addLeft = ctx.R4;
                uint addRight = 0u;
                uint addResult = addLeft + addRight;
                ctx.C = addResult < addLeft;
                ctx.V = (int)((addLeft ^ addResult) & (addRight ^ addResult)) < 0;
                ctx.R0 = addResult;
                ctx.R1 = 0u;
                uint moveValue = 0u;
                ctx.N = (int)moveValue < 0;
                ctx.Z = moveValue == 0;
                // R7 = 0 is kept for the store at R4+44, which comes after two more calls.
                ctx.R7 = moveValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34424251u;
                Recomp.PushActiveCall(34424250u);
                // Called as FUN_0206A638(R4, 0).
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424250u)) {
                    return;
                }
                l_34424250:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424224u, 3, true) + CPUTiming.FetchCycles(34424256u, 3, true);
                uint addLeft2 = ctx.R4;
                uint addRight2 = 0u;
                uint addResult2 = addLeft2 + addRight2;
                ctx.C = addResult2 < addLeft2;
                ctx.V = (int)((addLeft2 ^ addResult2) & (addRight2 ^ addResult2)) < 0;
                ctx.R0 = addResult2;
                ctx.R1 = 1u;
                // Called as FUN_0206BF14(R4, 1, 103). R6 keeps 103 so that the later subtraction
                // of 104 yields all ones.
                ctx.R2 = 103u;
                uint moveValue2 = 103u;
                ctx.N = (int)moveValue2 < 0;
                ctx.Z = moveValue2 == 0;
                ctx.R6 = moveValue2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 34424263u;
                Recomp.PushActiveCall(34424262u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424262u)) {
                    return;
                }
                l_34424262:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424256u, 11, true);
                // The read cost for the table base loaded into R0 is charged before that load.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34424356u);
                ctx.R0 = 34498032u;
                // Table entries are 16 bytes apart. The index is R5 before the special cases below
                // remap it, so a value of 27 reads entry 27 (offset 432).
                ctx.R1 = ctx.R5 << 4;
                // R4+32 receives R5 as FUN_020D4560 returned it, before any remap.
                Memory.Write32(ctx.R4 + 32u, ctx.R5);
                // With R6 still 103, this stores 0xFFFFFFFF at R4+36.
                ctx.R6 -= 104u;
                // R0 is reused: it held the table base and now holds the entry that goes to R4+40.
                // For R5 = 29, this reads offset 464.
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                Memory.Write32(ctx.R4 + 36u, ctx.R6);
                Memory.Write32(ctx.R4 + 40u, ctx.R0);
                // N and Z here reflect R4 itself. No instruction before the call reads them.
                uint addLeft3 = ctx.R4;
                uint addRight3 = 0u;
                uint addResult3 = addLeft3 + addRight3;
                ctx.N = (int)addResult3 < 0;
                ctx.Z = addResult3 == 0;
                ctx.C = addResult3 < addLeft3;
                ctx.V = (int)((addLeft3 ^ addResult3) & (addRight3 ^ addResult3)) < 0;
                ctx.R0 = addResult3;
                // R4+44 gets the 0 put in R7 before FUN_0206A638, relying on the callees to keep
                // R7 as they keep R4 and R5.
                Memory.Write32(ctx.R4 + 44u, ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(33996688u, true);
                ctx.R14 = 34424285u;
                Recomp.PushActiveCall(34424284u);
                // Called as FUN_0206BF90(R4). Its R0 result is the base for the three stores after
                // the remap.
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424284u)) {
                    return;
                }
                l_34424284:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424256u, 2, true);
                // Special cases map 27 to 24, 29 to 7 and 30 to 29; any other value passes through
                // unchanged.
                uint difference27 = ctx.R5 - 27u;
                ctx.Z = difference27 == 0;
                uint difference29;
                uint difference30;
                // When R5 is 27, only the jump cost is charged, and control falls straight into
                // l_34424298.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34424298u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 2, true);
                    difference29 = ctx.R5 - 29u;
                    ctx.Z = difference29 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34424302u, true);
                        goto l_34424302;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 2, true);
                    difference30 = ctx.R5 - 30u;
                    ctx.Z = difference30 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34424306u, true);
                        goto l_34424306;
                    }
                    // No special value matched: R5 keeps its value, and one more fetch plus the
                    // jump to the shared tail are charged.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34424308u, true);
                    goto l_34424308;
                }
                l_34424298:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 2, true);
                ctx.R5 = 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34424308u, true);
                goto l_34424308;
                l_34424302:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 2, true);
                ctx.R5 = 7u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34424308u, true);
                goto l_34424308;
                // The 30 case falls through into l_34424308 with no jump charge, unlike the 27 and
                // 29 cases.
                l_34424306:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 1, true);
                ctx.R5 = 29u;
                l_34424308:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424288u, 6, true) + CPUTiming.FetchCycles(34424320u, 9, true);
                ctx.R2 = 134u;
                // 134 << 2 = 536. The three stores go to R0+536, R0+552 (the value 44) and R0+556.
                // R0 is whatever FUN_0206BF90 left in it.
                ctx.R2 <<= 2;
                // After the +30, the stored value is 54, 37 or 59 for the special cases.
                ctx.R5 += 30u;
                // R1 takes a copy of 536, so the +16 for the second store leaves R2 free to become
                // 556 for the third. Example: R5 = 29 becomes 7, so R0+536 gets 37.
                ctx.R1 = ctx.R2;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R5);
                ctx.R3 = 44u;
                ctx.R1 += 16u;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
                // 44 - 45 wraps to 0xFFFFFFFF.
                ctx.R3 -= 45u;
                ctx.R2 += 20u;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
                // R0 is set back to R4 for the final call, replacing the pointer that the stores
                // used.
                uint addLeft4 = ctx.R4;
                uint addRight4 = 0u;
                uint addResult4 = addLeft4 + addRight4;
                ctx.C = addResult4 < addLeft4;
                ctx.V = (int)((addLeft4 ^ addResult4) & (addRight4 ^ addResult4)) < 0;
                ctx.R0 = addResult4;
                // Called as FUN_0206A638(R4, 1), the last call on the nonzero path.
                uint moveValue4 = 1u;
                ctx.N = (int)moveValue4 < 0;
                ctx.Z = moveValue4 == 0;
                ctx.R1 = moveValue4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34424339u;
                Recomp.PushActiveCall(34424338u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424338u)) {
                    return;
                }
                l_34424338:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34424320u, 1, true);
                // The six words are read back from the current R13. This is the push base only if
                // every callee left R13 as it found it.
                uint popStackPointer = ctx.R13;
                uint popBase = popStackPointer;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4u);
                ctx.R5 = Memory.Read32(popBase + 8u);
                ctx.R6 = Memory.Read32(popBase + 12u);
                ctx.R7 = Memory.Read32(popBase + 16u);
                uint poppedReturn = Memory.Read32(popBase + 20u);
                // The saving is computed for reads (false), while the push used the write variant
                // (true).
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = popStackPointer + 24u;
                // Bit 0 of the popped word picks the Thumb or ARM cost for the return jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
                uint linkRegister;
                uint jumpTarget;
                // A popped return that differs from the caller's address is treated as a jump:
                // known labels resume here, anything else goes through IndirectJump and then
                // TailJump.
                if ((poppedReturn & 4294967294u) != returnAddress) {
                    // Only branch targets inside this routine are listed. The call-return labels
                    // are not, so a popped address equal to one of them reaches the throw below.
                    jumpTarget = poppedReturn & 4294967294u;
                    // The split at 34424302 divides the five targets between two small switches.
                    if (jumpTarget <= 34424302u) {
                        switch (jumpTarget) {
                            case 34424298u: goto l_34424298;
                            case 34424302u: goto l_34424302;
                        }
                    } else {
                        switch (jumpTarget) {
                            case 34424306u: goto l_34424306;
                            case 34424308u: goto l_34424308;
                            case 34424340u: goto l_34424340;
                        }
                    }
                    // One unsigned compare covers 34424218 through 34424359, the body of this
                    // routine; a smaller address wraps to a huge value and fails. A return address
                    // inside the body that matched no label above cannot be resumed, so it throws.
                    if ((poppedReturn & 4294967294u) - 34424218u < 142u) {
                        throw Recomp.JumpError("FUN_020D4598", 34424338u, poppedReturn);
                    }
                    // R14 is read before IndirectJump runs. TailJump then gets it together with
                    // the caller's return address.
                    linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedReturn);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // CPSR bit 5, the Thumb state, is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedReturn & 1u) << 5, 255);
                // This is the normal exit of the nonzero path, after the saved registers are
                // restored and the Thumb bit is written back.
                return;
                // Reached from the R1 == 0 compare, from a resume, or from a popped jump target.
                // R4 still holds the base pointer here.
                l_34424340:
                Scheduler.Cycles += CPUTiming.FetchCycles(34424320u, 4, true);
                uint addLeft5 = ctx.R4;
                uint addRight5 = 0u;
                uint addResult5 = addLeft5 + addRight5;
                ctx.C = addResult5 < addLeft5;
                ctx.V = (int)((addLeft5 ^ addResult5) & (addRight5 ^ addResult5)) < 0;
                ctx.R0 = addResult5;
                uint moveValue5 = 0u;
                ctx.N = (int)moveValue5 < 0;
                ctx.Z = moveValue5 == 0;
                // Called as FUN_0206A638(R4, 0), the same arguments as the first call on the other
                // path.
                ctx.R1 = moveValue5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34424349u;
                Recomp.PushActiveCall(34424348u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424348u)) {
                    return;
                }
                l_34424348:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34424320u, 1, true);
                // The pop mirrors the first one. Its JumpError reports 34424348, so a failed
                // dispatch shows which exit it came from.
                uint popStackPointer2 = ctx.R13;
                uint popBase2 = popStackPointer2;
                ctx.R3 = Memory.Read32(popBase2);
                ctx.R4 = Memory.Read32(popBase2 + 4u);
                ctx.R5 = Memory.Read32(popBase2 + 8u);
                ctx.R6 = Memory.Read32(popBase2 + 12u);
                ctx.R7 = Memory.Read32(popBase2 + 16u);
                uint poppedReturn2 = Memory.Read32(popBase2 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase2, 6, false);
                ctx.R13 = popStackPointer2 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn2, (poppedReturn2 & 1) != 0);
                // Unlike the first exit, no return follows this block. When no jump is taken, the
                // method ends after the CPSR write.
                if ((poppedReturn2 & 4294967294u) != returnAddress) {
                    jumpTarget = poppedReturn2 & 4294967294u;
                    if (jumpTarget <= 34424302u) {
                        switch (jumpTarget) {
                            case 34424298u: goto l_34424298;
                            case 34424302u: goto l_34424302;
                        }
                    } else {
                        switch (jumpTarget) {
                            case 34424306u: goto l_34424306;
                            case 34424308u: goto l_34424308;
                            case 34424340u: goto l_34424340;
                        }
                    }
                    if ((poppedReturn2 & 4294967294u) - 34424218u < 142u) {
                        throw Recomp.JumpError("FUN_020D4598", 34424348u, poppedReturn2);
                    }
                    uint linkRegister2 = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedReturn2);
                    Recomp.TailJump(ctx, linkRegister2, returnAddress);
                }
                // The Thumb bit is set the same way as at the first exit, and then the method
                // reaches its end.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedReturn2 & 1u) << 5, 255);
            }
        }
    }
}
