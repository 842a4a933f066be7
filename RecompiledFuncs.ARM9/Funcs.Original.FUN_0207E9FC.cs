/*
 * Runs one Thumb guest routine on the shared register context, guest memory and scheduler cycle
 * count. It saves R3–R7 and the return address, reserves a 256-byte frame, copies a 20-byte word
 * table into it, and calls a chain of guest helpers keyed by the R3 argument. A result of zero or
 * below from FUN_02076A8C ends the work after one FUN_0205CEA8 call. A positive result is clamped,
 * added to a halfword record field and followed by more calls. Each call is wrapped in active-call
 * tracking and an unwind check, and each label after a call is a resume point chosen at entry.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Arguments arrive as R0 (index into the copied table, kept in R7), R1 and R2 (saved
            /// at sp + 4 and sp + 8 and passed on to FUN_0207E534), R3 (record index, kept in R6)
            /// and one stacked word read at sp + 280.
            /// </summary>
            public static void FUN_0207E9FC(RecompContext ctx) {
                // Reports entry at this method's guest address 34073084 before any resume
                // handling.
                Recomp.NoteEntry(34073084U);
                // Bit 0 of a Thumb return address is the state bit, so it is cleared before the
                // address is compared with the popped return address in the epilogue; a match lets
                // the method return straight to its C# caller.
                uint returnTarget = ctx.R14 & ~1U;
                // When a suspended call is being resumed, each TakePendingResume probe tests one
                // guest address, and the first match jumps to its label. That skips the prologue,
                // so the pushed registers, frame and copied table must already be in guest memory.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34073102U)) {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34073130U)) {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34073138U)) {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34073158U)) {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34073166U)) {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34073174U)) {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34073176U)) {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(34073188U)) {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(34073196U)) {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(34073224U)) {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(34073228U)) {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(34073244U)) {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(34073252U)) {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(34073260U)) {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume(34073264U)) {
                        goto L14;
                    }
                    if (Recomp.TakePendingResume(34073272U)) {
                        goto L15;
                    }
                    if (Recomp.TakePendingResume(34073280U)) {
                        goto L16;
                    }
                    if (Recomp.TakePendingResume(34073286U)) {
                        goto L17;
                    }
                    if (Recomp.TakePendingResume(34073294U)) {
                        goto L18;
                    }
                    if (Recomp.TakePendingResume(34073302U)) {
                        goto L19;
                    }
                }
                // Charges fetch cycles for the prologue, and HandleEvents runs pending scheduler
                // events once the count reaches NextEvent; the same check repeats at the loop head
                // L0.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073056U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34073088U, 7, true);
                Recomp.NoteBlock(ctx, 34073084U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34073084U);
                }
                // Frame layout relative to the final R13: +0 is the outgoing stacked argument, +4
                // the saved R1, +8 the saved R2, +12..+31 the 20-byte table copy, +32..+255 a
                // 224-byte buffer, +256..+279 the pushed registers, and +280 the caller's first
                // stacked argument.
                uint entrySp = ctx.R13;
                // Six registers are pushed in ascending order from the lowest address, so the
                // return address takes the highest slot at pushAddr + 20.
                uint pushAddr = entrySp - 24U;
                Memory.Write32(pushAddr, ctx.R3);
                Memory.Write32(pushAddr + 4U, ctx.R4);
                Memory.Write32(pushAddr + 8U, ctx.R5);
                Memory.Write32(pushAddr + 12U, ctx.R6);
                Memory.Write32(pushAddr + 16U, ctx.R7);
                Memory.Write32(pushAddr + 20U, ctx.R14);
                // Multi-word transfers are charged by subtracting SequentialSaving for their word
                // count; every block load and store below follows the same pattern.
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 6, true);
                ctx.R13 = entrySp - 24U;
                // The 256 bytes of locals bring the total to 280 bytes below the entry R13, and
                // every sp-relative offset below depends on that total.
                ctx.R13 = ctx.R13 - 256U;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34073308U);
                // Source address of the word table copied into the frame; the ReadWordCycles
                // charge above accounts for loading this constant.
                ctx.R4 = 34536364U;
                Memory.Write32(ctx.R13 + 8U, ctx.R2);
                // R6 keeps the original R3 and R7 the original R0, because R0–R3 are reused as
                // call arguments.
                ctx.R6 = ctx.R3;
                ctx.R7 = ctx.R0;
                Memory.Write32(ctx.R13 + 4U, ctx.R1);
                // R3 is the copy destination (sp + 12) and R2 the pass counter. Two passes of 8
                // bytes copy 16 bytes, and one more word after the loop makes 20 bytes, the five
                // entries indexed later by R7.
                ctx.R3 = ctx.R13 + 12U;
                ctx.R2 = 2U;
                // Each pass loads two words, stores them and advances both pointers by 8. The loop
                // ends when the counter reaches zero, so the counter must be at least 1 on entry
                // (it is set to 2).
                L0:
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34073088U, 4, true);
                Recomp.NoteBlock(ctx, 34073102U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34073102U);
                }
                uint srcBase = ctx.R4;
                uint srcAddr = srcBase;
                ctx.R0 = Memory.Read32(srcAddr);
                ctx.R1 = Memory.Read32(srcAddr + 4U);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(srcAddr, 2, false);
                ctx.R4 = srcBase + 8U;
                uint dstBase = ctx.R3;
                uint dstAddr = dstBase;
                Memory.Write32(dstAddr, ctx.R0);
                Memory.Write32(dstAddr + 4U, ctx.R1);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(dstAddr, 2, true);
                ctx.R3 = dstBase + 8U;
                // Only Z is updated by the decrement, and the loop branch reads just that flag.
                uint remaining = ctx.R2 - 1U;
                ctx.Z = remaining == 0U;
                ctx.R2 = remaining;
                if (!ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073102U, true);
                    goto L0;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073088U, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34073120U, 5, true);
                // Fifth table word, copied through the pointers the loop left advanced.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                ctx.R5 = ctx.R6;
                Memory.Write32(ctx.R3, ctx.R0);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34073312U);
                ctx.R0 = 598U;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34073316U);
                ctx.R1 = 35265420U;
                // Records are 598 bytes apart. For R6 = 2 the offset is 1196, giving the record
                // address 35265420 + 1196 = 35266616. R5 holds this offset until the buffer path
                // reuses it.
                uint product = ctx.R0 * ctx.R5;
                ctx.R5 = product;
                ctx.R0 = 13U;
                uint tableBase = ctx.R1;
                uint tableOffset = ctx.R5;
                uint entryAddr = tableBase + tableOffset;
                ctx.N = (int)entryAddr < 0;
                ctx.Z = entryAddr == 0U;
                ctx.C = entryAddr < tableBase;
                ctx.V = (int)((tableBase ^ entryAddr) & (tableOffset ^ entryAddr)) < 0;
                ctx.R1 = entryAddr;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584U, true);
                // R14 is the call-site address plus 1, marking a Thumb return. PushActiveCall
                // records the site so a suspension inside FUN_02025A28 can come back at L1.
                ctx.R14 = 34073131U;
                Recomp.PushActiveCall(34073130U);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this site is not the resume target, the method
                // returns at once. The guest stack and registers are left as they are, so a later
                // entry can resume through the dispatch above.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073130U)) {
                    return;
                }
                L1:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073120U, 4, true);
                // FUN_02076A8C gets the record index in R0 and 3 in R1; its R0 result becomes R4
                // and chooses the branch.
                uint slotValue = ctx.R6;
                uint slotZero = 0U;
                uint slotMoved = slotValue + slotZero;
                ctx.C = slotMoved < slotValue;
                ctx.V = (int)((slotValue ^ slotMoved) & (slotZero ^ slotMoved)) < 0;
                ctx.R0 = slotMoved;
                uint lookupArg = 3U;
                ctx.N = (int)lookupArg < 0;
                ctx.Z = lookupArg == 0U;
                ctx.R1 = lookupArg;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34040460U, true);
                ctx.R14 = 34073139U;
                Recomp.PushActiveCall(34073138U);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073138U)) {
                    return;
                }
                L2:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073120U, 3, true);
                ctx.R4 = ctx.R0;
                uint countValue = ctx.R4;
                uint countZero = 0U;
                uint countDiff = countValue - countZero;
                ctx.N = (int)countDiff < 0;
                ctx.Z = countDiff == 0U;
                ctx.V = (int)((countValue ^ countZero) & (countValue ^ countDiff)) < 0;
                // Signed greater-than, so the branch is taken only when R4 > 0. For R4 =
                // 0xFFFFFFFF the subtraction gives N = 1 and V = 0, so the branch is not taken and
                // the zero-or-below path runs.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073176U, true);
                    goto L6;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073120U, 3, true);
                // sp + 280 is the entry R13, so this reads the caller's first stacked argument; a
                // non-zero value selects L4.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 280U);
                uint flagValue = ctx.R0;
                uint flagZero = 0U;
                uint flagDiff = flagValue - flagZero;
                ctx.Z = flagDiff == 0U;
                ctx.C = flagValue >= flagZero;
                ctx.V = (int)((flagValue ^ flagZero) & (flagValue ^ flagDiff)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073166U, true);
                    goto L4;
                }
                // Stacked argument zero and no positive result: call FUN_0205CEA8(0, 61), store
                // word 1 at 35276784 + 60, then go straight to the epilogue without calling
                // FUN_0207E534.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073120U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34073152U, 3, true);
                ctx.R0 = 0U;
                uint eventIdA = 61U;
                ctx.N = (int)eventIdA < 0;
                ctx.Z = eventIdA == 0U;
                ctx.R1 = eventIdA;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016U, true);
                ctx.R14 = 34073159U;
                Recomp.PushActiveCall(34073158U);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073158U)) {
                    return;
                }
                L3:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073152U, 4, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34073320U);
                ctx.R0 = 35276784U;
                uint stateA = 1U;
                ctx.N = (int)stateA < 0;
                ctx.Z = stateA == 0U;
                ctx.R1 = stateA;
                Memory.Write32(ctx.R0 + 60U, ctx.R1);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073302U, true);
                goto L19;
                // Stacked argument non-zero and no positive result: call FUN_0205CEA8(1, 61), then
                // go to the epilogue with no state store and no FUN_0207E534 call.
                L4:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073152U, 4, true);
                ctx.R0 = 1U;
                uint eventIdB = 61U;
                ctx.N = (int)eventIdB < 0;
                ctx.Z = eventIdB == 0U;
                ctx.R1 = eventIdB;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016U, true);
                ctx.R14 = 34073175U;
                Recomp.PushActiveCall(34073174U);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073174U)) {
                    return;
                }
                L5:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073152U, 1, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073302U, true);
                goto L19;
                // Positive-result path: R7 selects one of the copied words at sp + 12 + R7 * 4 as
                // the limit. For R7 = 2 the limit is read from sp + 20.
                L6:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073152U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34073184U, 1, true);
                ctx.R1 = ctx.R7 << 2;
                ctx.R0 = ctx.R13 + 12U;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                uint current = ctx.R4;
                uint limit = ctx.R0;
                uint limitDiff = current - limit;
                ctx.N = (int)limitDiff < 0;
                ctx.Z = limitDiff == 0U;
                ctx.V = (int)((current ^ limit) & (current ^ limitDiff)) < 0;
                // Signed less-or-equal keeps R4; otherwise R4 becomes the limit. For example, R4 =
                // 7 with limit 5 gives 5, while R4 = 3 stays 3.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073188U, true);
                } else {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073184U, 1, true);
                    ctx.R4 = ctx.R0;
                }
                L7:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073184U, 4, true);
                // FUN_02025A68 receives 11 and the clamped amount.
                ctx.R0 = 11U;
                uint amount = ctx.R4;
                uint amountZero = 0U;
                uint amountMoved = amount + amountZero;
                ctx.N = (int)amountMoved < 0;
                ctx.Z = amountMoved == 0U;
                ctx.C = amountMoved < amount;
                ctx.V = (int)((amount ^ amountMoved) & (amountZero ^ amountMoved)) < 0;
                ctx.R1 = amountMoved;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708648U, true);
                ctx.R14 = 34073197U;
                Recomp.PushActiveCall(34073196U);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073196U)) {
                    return;
                }
                L8:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073184U, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34073216U, 4, true);
                // Shifting left and then right by 16 keeps the low 16 bits of the amount, so
                // 0x00012345 becomes 0x2345.
                ctx.R1 = ctx.R4 << 16;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34073324U);
                // 35265438 is the record base 35265420 plus 18. With the R5 offset, this reads the
                // halfword at byte 18 of the record selected by R6, increases it and writes it
                // back.
                ctx.R0 = 35265438U;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R5);
                // R4 = 0 serves as the stacked argument below and as the value later passed
                // through R0 or R1. It stays zero across the calls because R4 is callee-saved in
                // the ARM calling convention.
                ctx.R4 = 0U;
                ctx.R3 = 16U;
                uint oldTotal = ctx.R2;
                uint increment = ctx.R1;
                uint newTotal = oldTotal + increment;
                ctx.C = newTotal < oldTotal;
                ctx.V = (int)((oldTotal ^ newTotal) & (increment ^ newTotal)) < 0;
                ctx.R1 = newTotal;
                // Write16 keeps only the low 16 bits of the sum, so 65530 + 10 = 65540 is stored
                // as 4.
                Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
                ctx.R0 = 235U;
                ctx.R1 = 0U;
                uint soundArg = 0U;
                ctx.N = (int)soundArg < 0;
                ctx.Z = soundArg == 0U;
                ctx.R2 = soundArg;
                // The zero in R4 goes to sp + 0 as the stacked fifth argument, so FUN_020CCAA0
                // receives 235, 0, 0, 16 and 0.
                Memory.Write32(ctx.R13, ctx.R4);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736U, true);
                ctx.R14 = 34073225U;
                Recomp.PushActiveCall(34073224U);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073224U)) {
                    return;
                }
                L9:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073216U, 2, true);
                // FUN_02079280 runs with whatever R0–R3 FUN_020CCAA0 left.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050688U, true);
                ctx.R14 = 34073229U;
                Recomp.PushActiveCall(34073228U);
                Funcs.FUN_02079280(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073228U)) {
                    return;
                }
                L10:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073216U, 3, true);
                // Re-reads the caller's stacked argument: non-zero goes to L16, and zero runs the
                // buffer sequence.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 280U);
                uint flagValueB = ctx.R0;
                ctx.Z = flagValueB == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073280U, true);
                    goto L16;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073216U, 5, true);
                // R5 now points at sp + 32, just after the 20-byte table. 224 bytes from there
                // reach sp + 256, the end of the local area, so FUN_02019D10 gets the whole buffer
                // as address and size. From here on R5 no longer holds the record offset.
                ctx.R5 = ctx.R13 + 32U;
                uint bufferBase = ctx.R5;
                uint bufferZero = 0U;
                uint bufferAddr = bufferBase + bufferZero;
                ctx.C = bufferAddr < bufferBase;
                ctx.V = (int)((bufferBase ^ bufferAddr) & (bufferZero ^ bufferAddr)) < 0;
                ctx.R0 = bufferAddr;
                uint bufferSize = 224U;
                ctx.N = (int)bufferSize < 0;
                ctx.Z = bufferSize == 0U;
                ctx.R1 = bufferSize;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33660176U, true);
                ctx.R14 = 34073245U;
                Recomp.PushActiveCall(34073244U);
                Funcs.FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073244U)) {
                    return;
                }
                L11:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073216U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34073248U, 2, true);
                // FUN_02079798 gets R4 and the buffer address; FUN_020B40C0 then gets the same two
                // values in swapped order.
                ctx.R0 = ctx.R4;
                uint bufferArg = ctx.R5;
                uint bufferArgZero = 0U;
                uint bufferArgMoved = bufferArg + bufferArgZero;
                ctx.N = (int)bufferArgMoved < 0;
                ctx.Z = bufferArgMoved == 0U;
                ctx.C = bufferArgMoved < bufferArg;
                ctx.V = (int)((bufferArg ^ bufferArgMoved) & (bufferArgZero ^ bufferArgMoved)) < 0;
                ctx.R1 = bufferArgMoved;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34051992U, true);
                ctx.R14 = 34073253U;
                Recomp.PushActiveCall(34073252U);
                Funcs.FUN_02079798(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073252U)) {
                    return;
                }
                L12:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073248U, 4, true);
                ctx.R0 = ctx.R5;
                uint contextArg = ctx.R4;
                uint contextArgZero = 0U;
                uint contextArgMoved = contextArg + contextArgZero;
                ctx.N = (int)contextArgMoved < 0;
                ctx.Z = contextArgMoved == 0U;
                ctx.C = contextArgMoved < contextArg;
                ctx.V = (int)((contextArg ^ contextArgMoved) & (contextArgZero ^ contextArgMoved)) < 0;
                ctx.R1 = contextArgMoved;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34291904U, true);
                ctx.R14 = 34073261U;
                Recomp.PushActiveCall(34073260U);
                Funcs.FUN_020B40C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073260U)) {
                    return;
                }
                L13:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073248U, 2, true);
                // FUN_020B46F8 is called with whatever registers FUN_020B40C0 left.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34293496U, true);
                ctx.R14 = 34073265U;
                Recomp.PushActiveCall(34073264U);
                Funcs.FUN_020B46F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073264U)) {
                    return;
                }
                L14:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073248U, 4, true);
                // FUN_0205CEA8 receives R4 and 62 here, where the other paths pass a constant 0 or
                // 1 in R0.
                uint eventSource = ctx.R4;
                uint eventSourceZero = 0U;
                uint eventSourceMoved = eventSource + eventSourceZero;
                ctx.C = eventSourceMoved < eventSource;
                ctx.V = (int)((eventSource ^ eventSourceMoved) & (eventSourceZero ^ eventSourceMoved)) < 0;
                ctx.R0 = eventSourceMoved;
                uint eventIdC = 62U;
                ctx.N = (int)eventIdC < 0;
                ctx.Z = eventIdC == 0U;
                ctx.R1 = eventIdC;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016U, true);
                ctx.R14 = 34073273U;
                Recomp.PushActiveCall(34073272U);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073272U)) {
                    return;
                }
                L15:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073248U, 4, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34073320U);
                // Stores 3 into the same word at 35276784 + 60 that the L3 path sets to 1, then
                // skips L16 and L17 to reach FUN_0207E534.
                ctx.R0 = 35276784U;
                uint stateB = 3U;
                ctx.N = (int)stateB < 0;
                ctx.Z = stateB == 0U;
                ctx.R1 = stateB;
                Memory.Write32(ctx.R0 + 60U, ctx.R1);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34073294U, true);
                goto L18;
                // Non-zero stacked argument after the update: call FUN_0207AFB0 on the record
                // index, then FUN_0205CEA8(1, 62), then fall into L18.
                L16:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073280U, 3, true);
                uint slotValueB = ctx.R6;
                uint slotZeroB = 0U;
                uint slotMovedB = slotValueB + slotZeroB;
                ctx.N = (int)slotMovedB < 0;
                ctx.Z = slotMovedB == 0U;
                ctx.C = slotMovedB < slotValueB;
                ctx.V = (int)((slotValueB ^ slotMovedB) & (slotZeroB ^ slotMovedB)) < 0;
                ctx.R0 = slotMovedB;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34058160U, true);
                ctx.R14 = 34073287U;
                Recomp.PushActiveCall(34073286U);
                Funcs.FUN_0207AFB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073286U)) {
                    return;
                }
                L17:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073280U, 4, true);
                ctx.R0 = 1U;
                uint eventIdD = 62U;
                ctx.N = (int)eventIdD < 0;
                ctx.Z = eventIdD == 0U;
                ctx.R1 = eventIdD;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016U, true);
                ctx.R14 = 34073295U;
                Recomp.PushActiveCall(34073294U);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073294U)) {
                    return;
                }
                // Both positive-result paths end here. The R1 and R2 arguments saved at sp + 4 and
                // sp + 8 are reloaded as R0 and R1 for FUN_0207E534.
                L18:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34073280U, 4, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8U);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071860U, true);
                ctx.R14 = 34073303U;
                Recomp.PushActiveCall(34073302U);
                Funcs.FUN_0207E534(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34073302U)) {
                    return;
                }
                // Epilogue shared by every path: it releases the 256-byte frame, pops R3–R7 and
                // the return address from the 24 bytes pushed at entry, and leaves R13 at its
                // entry value.
                L19:
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34073280U, 2, true);
                ctx.R13 = ctx.R13 + 256U;
                uint popBase = ctx.R13;
                uint popAddr = popBase;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4U);
                ctx.R5 = Memory.Read32(popAddr + 8U);
                ctx.R6 = Memory.Read32(popAddr + 12U);
                ctx.R7 = Memory.Read32(popAddr + 16U);
                uint returnAddress = Memory.Read32(popAddr + 20U);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 6, false);
                ctx.R13 = popBase + 24U;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1U) != 0U);
                // Usual case: the popped address equals the caller's R14, so control returns to
                // the C# caller after the Thumb state is set.
                if ((returnAddress & ~1U) == returnTarget) {
                    goto L20;
                }
                // Any other popped address is treated as a guest jump. Listed labels continue in
                // this method, and an unlisted target between 34073086 and 34073327 throws
                // JumpError. Anything else goes through IndirectJump, then TailJump toward
                // returnTarget.
                uint jumpTarget = returnAddress & ~1U;
                if (jumpTarget <= 34073176U) {
                    switch (jumpTarget) {
                    case 34073102:
                        goto L0;
                    case 34073166:
                        goto L4;
                    case 34073176:
                        goto L6;
                    }
                } else if (jumpTarget <= 34073280U) {
                    switch (jumpTarget) {
                    case 34073188:
                        goto L7;
                    case 34073280:
                        goto L16;
                    }
                } else if (jumpTarget == 34073294U) {
                    goto L18;
                } else if (jumpTarget == 34073302U) {
                    goto L19;
                }
                if (jumpTarget - 34073086U < 242U) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207E9FC", 34073304U, returnAddress);
                }
                uint savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnTarget);
                L20:
                ctx.WriteCPSR(((ctx.CPSR & ~0x00000020U) | ((returnAddress & 0x00000001U) << 5)), 255);
                return;
            }
        }
    }
}
