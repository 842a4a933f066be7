using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object address in R0. After FUN_02026E04 returns, it reads a stride from
            /// the word at the returned R0 and a count from the next word. It then calls through
            /// count elements spaced stride bytes apart, starting at the entry R0, and finally
            /// calls FUN_02026CE8 with the entry R0. With stride 8 and count 3 it visits R0, R0+8
            /// and R0+16.
            /// </summary>
            public static void FUN_020BE818(RecompContext ctx)
            {
                Recomp.NoteEntry(34334744U);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to tell a normal return from a rewritten
                // one.
                uint _lr = (ctx.R14 & 0xfffffffeU);
                // On a resume, the pending address chooses one of L0 to L4, so execution carries
                // on from that label without redoing the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34334752U)) goto L0;
                    if (Recomp.TakePendingResume(34334760U)) goto L1;
                    if (Recomp.TakePendingResume(34334768U)) goto L2;
                    if (Recomp.TakePendingResume(34334772U)) goto L3;
                    if (Recomp.TakePendingResume(34334782U)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34334720U, 4, true);
                Recomp.NoteBlock(ctx, 34334744U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34334744U);
                }
                {
                    uint ea = ctx.R13;
                    // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest
                    // address, then lowers SP by 24; the epilogue reads them back from the same
                    // offsets.
                    uint __spilloff = unchecked(ea - 24U);
                    Memory.Write32(__spilloff, ctx.R3);
                    Memory.Write32(__spilloff + 4, ctx.R4);
                    Memory.Write32(__spilloff + 8, ctx.R5);
                    Memory.Write32(__spilloff + 12, ctx.R6);
                    Memory.Write32(__spilloff + 16, ctx.R7);
                    Memory.Write32(__spilloff + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__spilloff, 6, true);
                    ea = ctx.R13 = unchecked(ea - 24U);
                    uint a = ctx.R0;
                    uint b = 0U;
                    // Adding 0 leaves the value unchanged, so C and V always come out false while
                    // N and Z follow R0. R7 keeps the entry R0 across both calls.
                    uint c = unchecked(a + b);
                    ctx.N = (int)(c) < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c))) < 0;
                    ctx.R7 = c;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33713668U, true);
                    // The resume address 34334752 with bit 0 set, so the callee returns in Thumb
                    // state to L0.
                    ctx.R14 = 34334753U;
                    Recomp.PushActiveCall(34334752U);
                    Funcs.FUN_02026E04(ctx);
                    Recomp.PopActiveCall();
                    // During an unwind the method returns at once unless TryResumeAt accepts this
                    // address, in which case it goes on at L0 as if after a normal return.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334752U)) return;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334752U, 4, true);
                // R4 starts at the entry R0, R6 is the stride and R5 the count.
                ctx.R4 = ctx.R7;
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R5 = Loads.Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34334772U, true);
                // Goes to the test at L3 first, so a count of zero never enters the loop body.
                goto L3;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334752U, 4, true);
                Recomp.NoteBlock(ctx, 34334760U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34334760U);
                }
                uint src1 = ctx.R4;
                uint addend1 = 0U;
                uint sum1 = unchecked(src1 + addend1);
                ctx.N = (int)(sum1) < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < src1;
                ctx.V = (int)(((src1 ^ sum1) & (addend1 ^ sum1))) < 0;
                ctx.R0 = sum1;
                // Double load: the element's first word is an address, and the word stored there
                // is the function called with R0 set to the element.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint callTarget = ctx.R1;
                ctx.R14 = 34334769U;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
                ctx.R14 = 34334769U;
                // The target is read from guest memory, so it is resolved at run time through
                // LookupFunc.
                Recomp.LookupFunc(callTarget)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334768U)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334752U, 2, true);
                // Moves to the next element and counts down; with R4 = 0x1000 and stride 16, the
                // next element is 0x1010.
                ctx.R4 = unchecked(ctx.R4 + ctx.R6);
                ctx.R5 = unchecked(ctx.R5 - 1U);
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334752U, 2, true);
                uint counter = ctx.R5;
                // A count of 3 passes this test three times before reaching zero and falling
                // through to FUN_02026CE8.
                ctx.Z = counter == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334760U, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34334752U, 3, true);
                uint src2 = ctx.R7;
                uint addend2 = 0U;
                uint sum2 = unchecked(src2 + addend2);
                ctx.N = (int)(sum2) < 0;
                ctx.Z = sum2 == 0;
                ctx.C = sum2 < src2;
                ctx.V = (int)(((src2 ^ sum2) & (addend2 ^ sum2))) < 0;
                ctx.R0 = sum2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384U, true);
                ctx.R14 = 34334783U;
                Recomp.PushActiveCall(34334782U);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334782U)) return;
                L4:
                Scheduler.Cycles += unchecked(1 + CPUTiming.FetchCycles(34334752U, 1, true));
                // R3–R7 get their entry values back, and the saved LR becomes the return address.
                uint stackTop = ctx.R13;
                uint popAddr = stackTop;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4);
                ctx.R5 = Memory.Read32(popAddr + 8);
                ctx.R6 = Memory.Read32(popAddr + 12);
                ctx.R7 = Memory.Read32(popAddr + 16);
                uint _lr_restored = Memory.Read32(popAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                ctx.R13 = unchecked(stackTop + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr_restored, (_lr_restored & 1) != 0);
                // A rewritten return address that matches L1, L2 or L3 continues inside this
                // method. Any other address inside this method's range throws JumpError. Addresses
                // outside it go through IndirectJump and then TailJump.
                if ((_lr_restored & 0xfffffffeU) != _lr)
                {
                    switch (_lr_restored & 0xfffffffeU)
                    {
                        case 34334760:
                        goto L1;
                        case 34334768:
                        goto L2;
                        case 34334772:
                        goto L3;
                    }
                    if ((_lr_restored & 0xfffffffeU) >= 34334746U && (_lr_restored & 0xfffffffeU) <= 34334782U) throw Recomp.JumpError("FUN_020BE818", 34334782U, _lr_restored);
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, _lr_restored);
                    Recomp.TailJump(ctx, target, _lr);
                }
                // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit, and
                // every other bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_lr_restored & 0x1U) << 5), 0xff);
            }

            /// <summary>
            /// Takes an object in R0, zeroes the word addressed by the pointer at its offset 68,
            /// overwrites its first word with a fixed value, calls FUN_0203BF84 with the object in
            /// R0, and returns the object in R0.
            /// </summary>
            public static void FUN_020BE840(RecompContext ctx)
            {
                Recomp.NoteEntry(34334784U);
                uint _lr = (ctx.R14 & 0xfffffffeU);
                // A pending resume at the point after FUN_0203BF84 skips the prologue and the
                // call, because only the return path is left to run.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34334802U))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34334784U, 9, true);
                    Recomp.NoteBlock(ctx, 34334784U);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 34334784U);
                    }
                    {
                        // Pushes R4 and LR (8 bytes) so that R4 can hold the object across the
                        // call.
                        uint ea = ctx.R13;
                        uint __spilloff = unchecked(ea - 8U);
                        Memory.Write32(__spilloff, ctx.R4);
                        Memory.Write32(__spilloff + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__spilloff, 2, true);
                        ea = ctx.R13 = unchecked(ea - 8U);
                        uint a = ctx.R0;
                        uint b = 0U;
                        uint c = unchecked(a + b);
                        // Only C and V come from this copy, and both are false. N and Z are taken
                        // from the zero loaded into R2, so Z ends true and N false.
                        ctx.C = c < a;
                        ctx.V = (int)(((a ^ c) & (b ^ c))) < 0;
                        ctx.R4 = c;
                        ctx.R1 = Loads.Word(ctx.R4 + 68);
                        uint d = 0U;
                        ctx.N = (int)(d) < 0;
                        ctx.Z = d == 0;
                        ctx.R2 = d;
                        Memory.Write32(ctx.R1, ctx.R2);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34334808U);
                        ctx.R1 = 34587700U;
                        Memory.Write32(ctx.R4, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33800068U, true);
                        ctx.R14 = 34334803U;
                        Recomp.PushActiveCall(34334802U);
                        Funcs.FUN_0203BF84(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334802U)) return;
                    }
                }
                // Returns the object kept in R4, not the value FUN_0203BF84 left in R0.
                Scheduler.Cycles += unchecked(1 + CPUTiming.FetchCycles(34334784U, 2, true));
                uint src = ctx.R4;
                uint addend = 0U;
                uint sum = unchecked(src + addend);
                ctx.N = (int)(sum) < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < src;
                ctx.V = (int)(((src ^ sum) & (addend ^ sum))) < 0;
                ctx.R0 = sum;
                uint stackTop = ctx.R13;
                uint popAddr = stackTop;
                ctx.R4 = Memory.Read32(popAddr);
                uint _lr_restored = Memory.Read32(popAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                ctx.R13 = unchecked(stackTop + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr_restored, (_lr_restored & 1) != 0);
                // Same rewritten-return handling as FUN_020BE818, but with no internal labels to
                // continue at.
                if ((_lr_restored & 0xfffffffeU) != _lr)
                {
                    if ((_lr_restored & 0xfffffffeU) >= 34334786U && (_lr_restored & 0xfffffffeU) <= 34334811U) throw Recomp.JumpError("FUN_020BE840", 34334804U, _lr_restored);
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, _lr_restored);
                    Recomp.TailJump(ctx, target, _lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_lr_restored & 0x1U) << 5), 0xff);
            }

            /// <summary>
            /// Takes an object in R0 and a value in R1. It scans the words at offsets 24 to 220 for
            /// the first zero; if it finds one, it builds an item through FUN_02026998,
            /// FUN_02026E04 and FUN_020BEA2C. The item in R4, which is 0 if no slot was found, then
            /// goes to FUN_0203BF84 and is appended to the list record read from offset 228. R4 is
            /// returned in R0.
            /// </summary>
            public static void FUN_020BE85C(RecompContext ctx)
            {
                Recomp.NoteEntry(34334812U);
                uint _lr = (ctx.R14 & 0xfffffffeU);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34334824U)) goto L0;
                    if (Recomp.TakePendingResume(34334842U)) goto L1;
                    if (Recomp.TakePendingResume(34334848U)) goto L2;
                    if (Recomp.TakePendingResume(34334894U)) goto L3;
                    if (Recomp.TakePendingResume(34334898U)) goto L4;
                    if (Recomp.TakePendingResume(34334900U)) goto L5;
                    if (Recomp.TakePendingResume(34334904U)) goto L6;
                    if (Recomp.TakePendingResume(34334922U)) goto L7;
                    if (Recomp.TakePendingResume(34334944U)) goto L8;
                    if (Recomp.TakePendingResume(34334954U)) goto L9;
                }
                Scheduler.Cycles += unchecked(CPUTiming.FetchCycles(34334784U, 2, true) + CPUTiming.FetchCycles(34334816U, 4, true));
                Recomp.NoteBlock(ctx, 34334812U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34334812U);
                }
                {
                    uint ea = ctx.R13;
                    // Pushes R1–R7 and LR as eight words (32 bytes).
                    uint __spilloff = unchecked(ea - 32U);
                    Memory.Write32(__spilloff, ctx.R1);
                    Memory.Write32(__spilloff + 4, ctx.R2);
                    Memory.Write32(__spilloff + 8, ctx.R3);
                    Memory.Write32(__spilloff + 12, ctx.R4);
                    Memory.Write32(__spilloff + 16, ctx.R5);
                    Memory.Write32(__spilloff + 20, ctx.R6);
                    Memory.Write32(__spilloff + 24, ctx.R7);
                    Memory.Write32(__spilloff + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__spilloff, 8, true);
                    ea = ctx.R13 = unchecked(ea - 32U);
                    // Writes the entry R1 into the slot where R3 was pushed. It is read back into
                    // R2 for FUN_020BEA2C, and the final pop loads it into R3.
                    Memory.Write32(ctx.R13 + 8, ctx.R1);
                    // R6 holds the object, R1 is the slot index and R4 the result, which stays 0
                    // unless an item is produced.
                    ctx.R6 = ctx.R0;
                    ctx.R4 = 0U;
                    ctx.R1 = 0U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334900U, true);
                    // Enters at the bounds test, so index 0 is checked before any slot is read.
                    goto L5;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334816U, 5, true);
                Recomp.NoteBlock(ctx, 34334824U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34334824U);
                }
                // R7 is the index times 4, so slot i is the word at R6 + 24 + 4i; index 3 reads
                // offset 36.
                ctx.R7 = ctx.R1 << 2 & 0xffffffffU;
                ctx.R0 = unchecked(ctx.R6 + ctx.R7);
                ctx.R0 = Loads.Word(ctx.R0 + 24);
                uint cmpLeft = ctx.R0;
                uint cmpRight = 0U;
                uint cmpDiff = unchecked(cmpLeft - cmpRight);
                ctx.Z = cmpDiff == 0;
                ctx.C = cmpLeft >= cmpRight;
                ctx.V = (int)(((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpDiff))) < 0;
                // A non-zero slot makes the scan move on to the next index at L4.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334898U, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34334816U, 4, true);
                // R5 keeps 112 for the store after FUN_02026E04, and the same value goes to
                // FUN_02026998 in R0.
                ctx.R5 = 112U;
                uint size = 112U;
                ctx.N = (int)(size) < 0;
                ctx.Z = size == 0;
                ctx.R0 = size;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536U, true);
                ctx.R14 = 34334843U;
                Recomp.PushActiveCall(34334842U);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334842U)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334816U, 3, true);
                // R4 gets the result of FUN_02026998, and FUN_02026E04 is called with that same
                // value in R0.
                uint src1 = ctx.R0;
                uint addend1 = 0U;
                uint sum1 = unchecked(src1 + addend1);
                ctx.N = (int)(sum1) < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < src1;
                ctx.V = (int)(((src1 ^ sum1) & (addend1 ^ sum1))) < 0;
                ctx.R4 = sum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668U, true);
                ctx.R14 = 34334849U;
                Recomp.PushActiveCall(34334848U);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334848U)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334848U, 5, true);
                // Stores 112 and 1 into the first two words at the address FUN_02026E04 returned.
                // If FUN_02026998 returned zero, FUN_020BEA2C is skipped and L6 runs with R4 = 0.
                ctx.R1 = 1U;
                Memory.Write32(ctx.R0, ctx.R5);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                uint allocated = ctx.R4;
                ctx.Z = allocated == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334904U, true);
                    goto L6;
                }
                Scheduler.Cycles += unchecked(CPUTiming.FetchCycles(34334848U, 11, true) + CPUTiming.FetchCycles(34334880U, 7, true));
                // Arguments for FUN_020BEA2C: R0 is the item, R1 the word at offset 240, R2 the
                // entry R1, and R3 the word at offset 232. On the stack, [SP] holds the word at
                // offset 236 and [SP+4] the address of the empty slot.
                ctx.R0 = ctx.R6;
                ctx.R0 = unchecked(ctx.R0 + 236U);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R6;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R0 = unchecked(ctx.R0 + 24U);
                ctx.R0 = unchecked(ctx.R0 + ctx.R7);
                ctx.R3 = ctx.R6;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R1 = unchecked(ctx.R1 + 240U);
                ctx.R3 = unchecked(ctx.R3 + 232U);
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R2 = Loads.Word(ctx.R13 + 8);
                ctx.R3 = Loads.Word(ctx.R3);
                uint src2 = ctx.R4;
                uint addend2 = 0U;
                uint sum2 = unchecked(src2 + addend2);
                ctx.N = (int)(sum2) < 0;
                ctx.Z = sum2 == 0;
                ctx.C = sum2 < src2;
                ctx.V = (int)(((src2 ^ sum2) & (addend2 ^ sum2))) < 0;
                ctx.R0 = sum2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34335276U, true);
                ctx.R14 = 34334895U;
                Recomp.PushActiveCall(34334894U);
                Funcs.FUN_020BEA2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334894U)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334880U, 2, true);
                // The result of FUN_020BEA2C becomes the item that is linked in and returned.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34334904U, true);
                goto L6;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334880U, 1, true);
                ctx.R1 = unchecked(ctx.R1 + 1U);
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334880U, 2, true);
                // Unsigned compare, so indices 0 to 49 are scanned. At 50 the scan falls through
                // to L6 with R4 still 0.
                uint index = ctx.R1;
                uint limit = 50U;
                ctx.C = index >= limit;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334824U, true);
                    goto L0;
                }
                L6:
                Scheduler.Cycles += unchecked(CPUTiming.FetchCycles(34334880U, 4, true) + CPUTiming.FetchCycles(34334912U, 5, true));
                // R5 becomes the list record from offset 228, and the word at offset 240 is copied
                // to the item's offset 16. R6 is moved up by 240 here, so it no longer points at
                // the object start.
                ctx.R0 = ctx.R6;
                ctx.R0 = unchecked(ctx.R0 + 228U);
                ctx.R6 = unchecked(ctx.R6 + 240U);
                ctx.R5 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R6);
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                uint src3 = ctx.R4;
                uint addend3 = 0U;
                uint sum3 = unchecked(src3 + addend3);
                ctx.N = (int)(sum3) < 0;
                ctx.Z = sum3 == 0;
                ctx.C = sum3 < src3;
                ctx.V = (int)(((src3 ^ sum3) & (addend3 ^ sum3))) < 0;
                ctx.R0 = sum3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800068U, true);
                ctx.R14 = 34334923U;
                Recomp.PushActiveCall(34334922U);
                Funcs.FUN_0203BF84(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34334922U)) return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334912U, 4, true);
                // The item's offset 4 is set to the record. The record's offset 8 holds the last
                // item, and zero there means the list is empty.
                Memory.Write32(ctx.R4 + 4, ctx.R5);
                ctx.R0 = Loads.Word(ctx.R5 + 8);
                uint tail = ctx.R0;
                ctx.Z = tail == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334944U, true);
                }
                else
                {
                    // Non-empty list: the old last item's offset 12 points to the new item, the
                    // new item's offset 8 points back to it, the new item's offset 12 is cleared,
                    // and the record's offset 8 now holds the new item.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34334912U, 7, true);
                    Memory.Write32(ctx.R0 + 12, ctx.R4);
                    ctx.R0 = Loads.Word(ctx.R5 + 8);
                    Memory.Write32(ctx.R4 + 8, ctx.R0);
                    ctx.R0 = 0U;
                    Memory.Write32(ctx.R4 + 12, ctx.R0);
                    Memory.Write32(ctx.R5 + 8, ctx.R4);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34334954U, true);
                    goto L9;
                }
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34334944U, 5, true);
                Memory.Write32(ctx.R5 + 8, ctx.R4);
                Memory.Write32(ctx.R5 + 4, ctx.R4);
                ctx.R0 = 0U;
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                L9:
                Scheduler.Cycles += unchecked(1 + CPUTiming.FetchCycles(34334944U, 5, true));
                // Both paths add one to the count at the record's offset 12, so appending to a
                // list of 2 leaves 3.
                ctx.R0 = Loads.Word(ctx.R5 + 12);
                ctx.R0 = unchecked(ctx.R0 + 1U);
                Memory.Write32(ctx.R5 + 12, ctx.R0);
                uint src4 = ctx.R4;
                uint addend4 = 0U;
                uint sum4 = unchecked(src4 + addend4);
                ctx.N = (int)(sum4) < 0;
                ctx.Z = sum4 == 0;
                ctx.C = sum4 < src4;
                ctx.V = (int)(((src4 ^ sum4) & (addend4 ^ sum4))) < 0;
                ctx.R0 = sum4;
                // Restores R1–R7 and LR from the eight pushed words, while R0 carries the item
                // out.
                uint stackTop = ctx.R13;
                uint popAddr = stackTop;
                ctx.R1 = Memory.Read32(popAddr);
                ctx.R2 = Memory.Read32(popAddr + 4);
                ctx.R3 = Memory.Read32(popAddr + 8);
                ctx.R4 = Memory.Read32(popAddr + 12);
                ctx.R5 = Memory.Read32(popAddr + 16);
                ctx.R6 = Memory.Read32(popAddr + 20);
                ctx.R7 = Memory.Read32(popAddr + 24);
                uint _lr_restored = Memory.Read32(popAddr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 8, false);
                ctx.R13 = unchecked(stackTop + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr_restored, (_lr_restored & 1) != 0);
                // Rewritten return addresses matching L0, L4, L5, L6, L8 or L9 continue inside the
                // method. Other addresses in its range throw JumpError, and outside ones go
                // through IndirectJump and TailJump.
                if ((_lr_restored & 0xfffffffeU) != _lr)
                {
                    switch (_lr_restored & 0xfffffffeU)
                    {
                        case 34334824:
                        goto L0;
                        case 34334898:
                        goto L4;
                        case 34334900:
                        goto L5;
                        case 34334904:
                        goto L6;
                        case 34334944:
                        goto L8;
                        case 34334954:
                        goto L9;
                    }
                    if ((_lr_restored & 0xfffffffeU) >= 34334814U && (_lr_restored & 0xfffffffeU) <= 34334962U) throw Recomp.JumpError("FUN_020BE85C", 34334962U, _lr_restored);
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, _lr_restored);
                    Recomp.TailJump(ctx, target, _lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_lr_restored & 0x1U) << 5), 0xff);
            }
        }
    }
}
