/*
 * Two routines run guest Thumb code against the RecompContext register file and add each step's
 * simulated cost to Scheduler.Cycles. Each returns its first argument (R0) unchanged in R0.
 * FUN_0206B9A8 stores an index in the object, fills a word at a fixed address through three
 * helpers while that word is negative, and makes two more calls when the index is below that word.
 * FUN_0206BA04 writes a constant into the object's first word and calls helpers on the sub-object
 * at offset 172. It handles a word at offset 168, then walks sixteen 200-byte entries from offset
 * 372. Both keep R3–R7 and LR in a 24-byte stack frame, can re-enter after any call when a resume
 * is pending, and check the popped return address before leaving.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0206B9A8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206B9A8);
                // Bit 0 of LR is the Thumb flag, so it is masked off to get the plain caller
                // address. EntryReturnAddr keeps that value for the check at the exit.
                uint __returnAddr = ctx.R14 & ~1u;
                uint EntryReturnAddr = __returnAddr;
                // With a resume pending, control jumps to the label just after the call that was
                // suspended, skipping the prologue. The exit pops from ctx.R13, so R13 must still
                // point at the frame pushed by the earlier run.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206B9C4)) goto L_206B9C4;
                    if (Recomp.TakePendingResume(0x206B9CA)) goto L_206B9CA;
                    if (Recomp.TakePendingResume(0x206B9D0)) goto L_206B9D0;
                    if (Recomp.TakePendingResume(0x206B9D8)) goto L_206B9D8;
                    if (Recomp.TakePendingResume(0x206B9EC)) goto L_206B9EC;
                    if (Recomp.TakePendingResume(0x206B9F6)) goto L_206B9F6;
                }
                // The block's fetch cost is charged before the event check, so HandleEvents sees
                // an up-to-date count.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9A0, 8, true);
                Recomp.NoteBlock(ctx, 0x206B9A8);
                // Pending scheduler events are serviced at block entry once the cycle count
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206B9A8);
                // Push of R3–R7 and LR: six words written upward from R13-24. LR lands in the top
                // slot (offset 20), where the exit's pop reads the return target.
                uint __HEAPSAVE = ctx.R13;
                uint __HEAPBASE = __HEAPSAVE - 24;
                Memory.Write32(__HEAPBASE + 0, ctx.R3);
                Memory.Write32(__HEAPBASE + 4, ctx.R4);
                Memory.Write32(__HEAPBASE + 8, ctx.R5);
                Memory.Write32(__HEAPBASE + 12, ctx.R6);
                Memory.Write32(__HEAPBASE + 16, ctx.R7);
                Memory.Write32(__HEAPBASE + 20, ctx.R14);
                // The count is reduced by what CPUTiming.SequentialSaving reports for the six-word
                // burst starting at the frame base.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__HEAPBASE, 6, true);
                ctx.R13 = ctx.R13 - 24;
                // R5 keeps the object and R4 the index across the calls below, which reuse R0–R2.
                // R5 also becomes the return value.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B9FC);
                ctx.R6 = 35253124u;
                // The index is written to offset 108 of the object first, so it is stored on every
                // path.
                Memory.Write32(ctx.R5 + 108, ctx.R4);
                ctx.R0 = ctx.R6 + 36;
                ctx.R0 = Loads.Word(ctx.R0);
                /* CMP */
                {
                    uint __cmpLhs = ctx.R0;
                    uint __cmpRhs = 0;
                    uint __cmpRes = (uint)(__cmpLhs - __cmpRhs);
                    ctx.N = (int)__cmpRes < 0;
                    ctx.V = ((int)((__cmpLhs ^ __cmpRhs) & (__cmpLhs ^ __cmpRes)) < 0);
                }
                // Only N and V are computed, which is all a signed greater-or-equal test needs. If
                // the word at R6+36 is -1, N=1 and V=0, so the fill path runs. If it is 0 or more,
                // N=V and the fill is skipped.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206B9D8, true);
                    goto L_206B9D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9A0, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9C0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206BA00);
                // R7 holds a second fixed address, passed as R0 to each of the three helper calls
                // on this path.
                ctx.R7 = 35253000;
                // The word at R6+40 becomes the second argument, with R2=0 as the third.
                ctx.R1 = ctx.R6 + 40;
                ctx.R1 = Loads.Word(ctx.R1);
                /* add */
                {
                    uint __addSource__ = ctx.R7;
                    uint __addValue__ = (uint)(__addSource__ + 0);
                    ctx.C = __addValue__ < __addSource__;
                    // Adding zero leaves R0 equal to R7, so C and V both come out false.
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                /* MOV */
                {
                    uint __movValue__ = 0;
                    ctx.N = (int)__movValue__ < 0;
                    ctx.Z = __movValue__ == 0;
                    ctx.R2 = __movValue__;
                }
                {
                    // Call protocol: LR is set to the return point with bit 0 set for Thumb, and
                    // the return point is pushed on the active-call stack for the length of the
                    // call.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202D894, true);
                    ctx.R14 = ((uint)0x206B9C4 | 1u);
                    Recomp.PushActiveCall(0x206B9C4);
                    Funcs.FUN_0202D894(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is under way and this return point is not where it resumes, the
                    // routine returns at once without running the rest of its body.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206B9C4)) return;
                }
                L_206B9C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9C0, 3, true);
                /* add */
                {
                    // R0 is rebuilt from R7 because the previous call may have returned something
                    // else in R0.
                    uint __addSource__ = ctx.R7;
                    uint __addValue__ = (uint)(__addSource__ + 0);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202E0AC, true);
                    ctx.R14 = ((uint)0x206B9CA | 1u);
                    Recomp.PushActiveCall(0x206B9CA);
                    Funcs.FUN_0202E0AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206B9CA)) return;
                }
                L_206B9CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9C0, 3, true);
                /* MOV */
                {
                    // R0 still holds what FUN_0202E0AC returned. With R1=108 it goes to
                    // FUN_020187F4, whose result becomes the new word at R6+36.
                    uint __movValue__ = 108;
                    ctx.N = (int)__movValue__ < 0;
                    ctx.Z = __movValue__ == 0;
                    ctx.R1 = __movValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20187F4, false);
                    ctx.R14 = ((uint)0x206B9D0 | 1u);
                    Recomp.PushActiveCall(0x206B9D0);
                    Funcs.FUN_020187F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206B9D0)) return;
                }
                // After the store to R6+36, FUN_0202E0AC runs a second time on the address in R7.
                L_206B9D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9C0, 4, true);
                /* STR */
                Memory.Write32(ctx.R6 + 36, ctx.R0);
                /* add */
                {
                    uint __addSource__ = ctx.R7;
                    uint __addValue__ = (uint)(__addSource__ + 0);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202E0AC, true);
                    ctx.R14 = ((uint)0x206B9D8 | 1u);
                    Recomp.PushActiveCall(0x206B9D8);
                    Funcs.FUN_0202E0AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206B9D8)) return;
                }
                // Both paths meet here. The word is reloaded from the fixed address because R0 was
                // overwritten on the fill path and R6 is about to be reused.
                L_206B9D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9C0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B9FC);
                ctx.R0 = 35253124u;
                ctx.R0 = Loads.Word(ctx.R0 + 36);
                /* CMP GE */
                {
                    uint __cmpLhs = ctx.R4;
                    uint __cmpRhs = ctx.R0;
                    uint __cmpRes = (uint)(__cmpLhs - __cmpRhs);
                    ctx.N = (int)__cmpRes < 0;
                    ctx.V = ((int)((__cmpLhs ^ __cmpRhs) & (__cmpLhs ^ __cmpRes)) < 0);
                }
                // Signed test of index R4 against the word: when R4 >= word both calls are
                // skipped. With word 10, index 10 gives 0, N=V=0, and the branch is taken; index 9
                // gives -1, N=1, and the calls run. A negative word, such as -1 with index 5
                // (difference 6), also skips them.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206B9F6, true);
                    goto L_206B9F6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9E0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206BA00);
                // R6 now holds another fixed address, passed as R0 to both calls below.
                ctx.R6 = 35253000;
                ctx.R1 = 108;
                /* add */
                {
                    uint __addSource__ = ctx.R6;
                    uint __addValue__ = (uint)(__addSource__ + 0);
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                /* MUL */
                {
                    // The second argument is index*108; index 3 gives 324. The product wraps
                    // modulo 2^32, and only N and Z are updated.
                    uint __mulValue__ = (uint)(ctx.R4 * ctx.R1);
                    ctx.R1 = __mulValue__;
                    ctx.N = (int)__mulValue__ < 0;
                    ctx.Z = __mulValue__ == 0;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202E128, true);
                    ctx.R14 = ((uint)0x206B9EC | 1u);
                    Recomp.PushActiveCall(0x206B9EC);
                    Funcs.FUN_0202E128(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206B9EC)) return;
                }
                L_206B9EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B9E0, 5, true);
                /* MOV */
                ctx.R0 = ctx.R6;
                /* add */
                {
                    // Arguments for FUN_0202E19C: R0 is the fixed address in R6, R1 the object and
                    // R2 is 108.
                    uint __addSource__ = ctx.R5;
                    uint __addValue__ = (uint)(__addSource__ + 0);
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                    ctx.R1 = __addValue__;
                }
                /* MOV */
                {
                    uint __movValue__ = 108;
                    ctx.N = (int)__movValue__ < 0;
                    ctx.Z = __movValue__ == 0;
                    ctx.R2 = __movValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202E19C, true);
                    ctx.R14 = ((uint)0x206B9F6 | 1u);
                    Recomp.PushActiveCall(0x206B9F6);
                    Funcs.FUN_0202E19C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206B9F6)) return;
                }
                // Exit path, also a resume target: R0 is set to the object passed in. The saved
                // registers are then reloaded from the frame, and the saved LR becomes the return
                // target.
                L_206B9F6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206B9E0, 2, true);
                uint __Temp0;
                {
                    /* add */
                    {
                        uint __addSource__ = ctx.R5;
                        uint __addValue__ = (uint)(__addSource__ + 0);
                        ctx.N = (int)__addValue__ < 0;
                        ctx.Z = __addValue__ == 0;
                        ctx.C = __addValue__ < __addSource__;
                        ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                        ctx.R0 = __addValue__;
                    }
                    /* pop */
                    uint __movSource__ = ctx.R13;
                    uint __movAddr__ = __movSource__;
                    ctx.R3 = Memory.Read32(__movAddr__ + 0);
                    ctx.R4 = Memory.Read32(__movAddr__ + 4);
                    ctx.R5 = Memory.Read32(__movAddr__ + 8);
                    ctx.R6 = Memory.Read32(__movAddr__ + 12);
                    ctx.R7 = Memory.Read32(__movAddr__ + 16);
                    __Temp0 = Memory.Read32(__movAddr__ + 20);
                    // The same sequential adjustment as the push is applied to the six-word
                    // reload.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__movAddr__, 6, false);
                    ctx.R13 = __movSource__ + 24;
                    // The jump cost uses bit 0 of the popped address to pick the Thumb or ARM
                    // timing.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__Temp0, (__Temp0 & 1u) != 0);
                    // Normally the popped address equals the caller's. Otherwise, the two
                    // addresses that match labels here are jumped to directly, and any other
                    // address inside this routine is an error. Addresses outside it are run
                    // through IndirectJump, then TailJump toward the entry return address.
                    if ((__Temp0 & 0xFFFFFFFE) != EntryReturnAddr)
                    {
                        switch (__Temp0 & 0xFFFFFFFE)
                        {
                            case 0x206B9D8: goto L_206B9D8;
                            case 0x206B9F6: goto L_206B9F6;
                        }
                        if ((__Temp0 & 0xFFFFFFFE) >= 0x206B9AA && (__Temp0 & 0xFFFFFFFE) <= 0x206BA03)
                            throw Recomp.JumpError("FUN_0206B9A8", 0x206B9F8, __Temp0);
                        // LR as it stood before IndirectJump is passed to TailJump together with
                        // the entry return address.
                        uint __linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, __Temp0);
                        Recomp.TailJump(ctx, __linkReg, __returnAddr);
                    }
                }
                // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address before
                // returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__Temp0 & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Sets up the object in R0 and returns it in R0. It writes a constant into the first
            /// word and runs FUN_0206BA94 and then FUN_0206BAC8 on the sub-object at offset 172. If
            /// the word at offset 168 is nonzero, it passes that word to FUN_0206BE2C and zeroes
            /// it. It repeats the FUN_0206BA94/FUN_0206BAC8 pair on each of sixteen 200-byte
            /// entries, then hands the whole entry block and the object to further helpers.
            /// </summary>
            public static void FUN_0206BA04(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206BA04);
                uint __returnAddr = ctx.R14 & ~1u;
                uint EntryReturnAddr = __returnAddr;
                // Resume labels cover every call, including both inside the loop. Resuming
                // mid-loop relies on R4, R6 and R7 in the context still holding the loop counter,
                // base and offset.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206BA14)) goto L_206BA14;
                    if (Recomp.TakePendingResume(0x206BA1C)) goto L_206BA1C;
                    if (Recomp.TakePendingResume(0x206BA2A)) goto L_206BA2A;
                    if (Recomp.TakePendingResume(0x206BA32)) goto L_206BA32;
                    if (Recomp.TakePendingResume(0x206BA3A)) goto L_206BA3A;
                    if (Recomp.TakePendingResume(0x206BA46)) goto L_206BA46;
                    if (Recomp.TakePendingResume(0x206BA4C)) goto L_206BA4C;
                    if (Recomp.TakePendingResume(0x206BA62)) goto L_206BA62;
                    if (Recomp.TakePendingResume(0x206BA6A)) goto L_206BA6A;
                    if (Recomp.TakePendingResume(0x206BA70)) goto L_206BA70;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA00, 8, true);
                Recomp.NoteBlock(ctx, 0x206BA04);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206BA04);
                // The prologue matches FUN_0206B9A8: R3–R7 and LR go into a 24-byte frame below
                // R13.
                uint __HEAPSAVE = ctx.R13;
                uint __HEAPBASE = __HEAPSAVE - 24;
                Memory.Write32(__HEAPBASE + 0, ctx.R3);
                Memory.Write32(__HEAPBASE + 4, ctx.R4);
                Memory.Write32(__HEAPBASE + 8, ctx.R5);
                Memory.Write32(__HEAPBASE + 12, ctx.R6);
                Memory.Write32(__HEAPBASE + 16, ctx.R7);
                Memory.Write32(__HEAPBASE + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__HEAPBASE, 6, true);
                ctx.R13 = ctx.R13 - 24;
                // R5 keeps the object for the whole body and is returned in R0 at the end.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206BA74);
                // A constant loaded from the literal pool is written as the object's first word
                // before any helper runs.
                ctx.R0 = 34606652;
                Memory.Write32(ctx.R5 + 0, ctx.R0);
                ctx.R0 = ctx.R5 + 0;
                /* add */
                {
                    // R0 = object+172, the sub-object handed to FUN_0206BA94.
                    uint __addSource__ = ctx.R0;
                    uint __addValue__ = (uint)(__addSource__ + 172);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (172 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BA94, true);
                    ctx.R14 = ((uint)0x206BA14 | 1u);
                    Recomp.PushActiveCall(0x206BA14);
                    Funcs.FUN_0206BA94(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA14)) return;
                }
                L_206BA14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA00, 4, true);
                // The sub-object address is rebuilt because the previous call may have returned a
                // different R0.
                ctx.R0 = ctx.R5 + 0;
                /* add */
                {
                    uint __addSource__ = ctx.R0;
                    uint __addValue__ = (uint)(__addSource__ + 172);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (172 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BAC8, true);
                    ctx.R14 = ((uint)0x206BA1C | 1u);
                    Recomp.PushActiveCall(0x206BA1C);
                    Funcs.FUN_0206BAC8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA1C)) return;
                }
                L_206BA1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA00, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA20, 3, true);
                // The word at offset 168 is tested, and this compare sets all four flags since Z
                // decides the branch.
                ctx.R0 = ctx.R5 + 168;
                ctx.R0 = Loads.Word(ctx.R0);
                /* CMP */
                {
                    uint __cmpLhs = ctx.R0;
                    uint __cmpRhs = 0;
                    uint __cmpRes = (uint)(__cmpLhs - __cmpRhs);
                    ctx.N = (int)__cmpRes < 0;
                    ctx.Z = __cmpRes == 0;
                    ctx.C = __cmpLhs >= __cmpRhs;
                    ctx.V = ((int)((__cmpLhs ^ __cmpRhs) & (__cmpLhs ^ __cmpRes)) < 0);
                }
                // A zero word skips both the call and the clear.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BA32, true);
                    goto L_206BA32;
                }
                // R0 still holds the nonzero word, which is the argument to FUN_0206BE2C.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA20, 2, true);
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BE2C, true);
                    ctx.R14 = ((uint)0x206BA2A | 1u);
                    Recomp.PushActiveCall(0x206BA2A);
                    Funcs.FUN_0206BE2C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA2A)) return;
                }
                L_206BA2A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA20, 4, true);
                // The word at offset 168 is then set to 0, so a later run through here skips the
                // call.
                ctx.R0 = ctx.R5 + 0;
                ctx.R1 = 0;
                ctx.R0 = ctx.R0 + 168;
                Memory.Write32(ctx.R0, ctx.R1);
                // 93<<2 = 372, the offset of the entry table. R6 = object+372, and R4 counts
                // entries from 0.
                L_206BA32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA20, 4, true);
                ctx.R0 = 93;
                /* LSL */
                ctx.R0 = ctx.R0 << 2;
                ctx.R4 = 0;
                ctx.R6 = ctx.R5 + ctx.R0;
                // Loop head: the event check runs on each of the sixteen passes.
                L_206BA3A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA20, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA40, 3, true);
                Recomp.NoteBlock(ctx, 0x206BA3A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206BA3A);
                // The entry address is R6 + R4*200. R4=2 gives R7=400 and R0=object+772, while the
                // last entry (R4=15) starts at object+3372.
                ctx.R0 = 200;
                ctx.R7 = ctx.R4;
                /* MUL */
                ctx.R7 = (uint)(ctx.R0 * ctx.R7);
                /* add */
                {
                    uint __addSource__ = ctx.R6;
                    uint __addValue__ = (uint)(__addSource__ + ctx.R7);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (ctx.R7 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BA94, true);
                    ctx.R14 = ((uint)0x206BA46 | 1u);
                    Recomp.PushActiveCall(0x206BA46);
                    Funcs.FUN_0206BA94(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA46)) return;
                }
                L_206BA46:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA40, 3, true);
                /* add */
                {
                    // R0 is rebuilt from R6 and R7, so the loop relies on both still holding their
                    // values after FUN_0206BA94 returns.
                    uint __addSource__ = ctx.R6;
                    uint __addValue__ = (uint)(__addSource__ + ctx.R7);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (ctx.R7 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BAC8, true);
                    ctx.R14 = ((uint)0x206BA4C | 1u);
                    Recomp.PushActiveCall(0x206BA4C);
                    Funcs.FUN_0206BAC8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA4C)) return;
                }
                L_206BA4C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA40, 3, true);
                /* add */
                ctx.R4 = ctx.R4 + 1;
                /* CMP */
                {
                    // The loop continues while R4 < 16 as a signed compare (N != V), so it runs
                    // for R4 = 0 to 15. At R4=16 the difference is 0, N=V=0, and control falls
                    // through.
                    uint __cmpLhs = ctx.R4;
                    uint __cmpRhs = 16;
                    uint __cmpRes = (uint)(__cmpLhs - __cmpRhs);
                    ctx.N = (int)__cmpRes < 0;
                    ctx.V = ((int)((__cmpLhs ^ __cmpRhs) & (__cmpLhs ^ __cmpRes)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BA3A, true);
                    goto L_206BA3A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA40, 7, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA60, 1, true);
                // After the loop, the same 16 × 200-byte block goes to FUN_0201AC5C with
                // R0=object+372, R1=16, R2=200.
                ctx.R0 = 93;
                /* LSL */
                ctx.R0 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206BA78);
                // R3 is a value from the literal pool, passed as the fourth argument.
                ctx.R3 = 0x206BA7D;
                /* add */
                {
                    uint __addSource__ = ctx.R5;
                    uint __addValue__ = (uint)(__addSource__ + ctx.R0);
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (ctx.R0 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                ctx.R1 = 16;
                /* MOV */
                {
                    uint __movValue__ = 200;
                    ctx.N = (int)__movValue__ < 0;
                    ctx.Z = __movValue__ == 0;
                    ctx.R2 = __movValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5C, true);
                    ctx.R14 = ((uint)0x206BA62 | 1u);
                    Recomp.PushActiveCall(0x206BA62);
                    Funcs.FUN_0201AC5C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA62)) return;
                }
                L_206BA62:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA60, 4, true);
                // The sub-object at offset 172 goes to FUN_0202BAE0, then the object itself to
                // FUN_0202B05C.
                ctx.R0 = ctx.R5 + 0;
                /* add */
                {
                    uint __addSource__ = ctx.R0;
                    uint __addValue__ = (uint)(__addSource__ + 172);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (172 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202BAE0, true);
                    ctx.R14 = ((uint)0x206BA6A | 1u);
                    Recomp.PushActiveCall(0x206BA6A);
                    Funcs.FUN_0202BAE0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA6A)) return;
                }
                L_206BA6A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BA60, 3, true);
                /* add */
                {
                    uint __addSource__ = ctx.R5;
                    uint __addValue__ = (uint)(__addSource__ + 0);
                    ctx.N = (int)__addValue__ < 0;
                    ctx.Z = __addValue__ == 0;
                    ctx.C = __addValue__ < __addSource__;
                    ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                    ctx.R0 = __addValue__;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B05C, true);
                    ctx.R14 = ((uint)0x206BA70 | 1u);
                    Recomp.PushActiveCall(0x206BA70);
                    Funcs.FUN_0202B05C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BA70)) return;
                }
                // Exit path, also a resume target: R0 is set to the object before the frame is
                // popped.
                L_206BA70:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206BA60, 2, true);
                uint __Temp0_0;
                {
                    /* add */
                    {
                        uint __addSource__ = ctx.R5;
                        uint __addValue__ = (uint)(__addSource__ + 0);
                        ctx.N = (int)__addValue__ < 0;
                        ctx.Z = __addValue__ == 0;
                        ctx.C = __addValue__ < __addSource__;
                        ctx.V = ((int)((__addSource__ ^ __addValue__) & (0 ^ __addValue__)) < 0);
                        ctx.R0 = __addValue__;
                    }
                    /* pop */
                    uint __movSource__ = ctx.R13;
                    uint __movAddr__ = __movSource__;
                    ctx.R3 = Memory.Read32(__movAddr__ + 0);
                    ctx.R4 = Memory.Read32(__movAddr__ + 4);
                    ctx.R5 = Memory.Read32(__movAddr__ + 8);
                    ctx.R6 = Memory.Read32(__movAddr__ + 12);
                    ctx.R7 = Memory.Read32(__movAddr__ + 16);
                    __Temp0_0 = Memory.Read32(__movAddr__ + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__movAddr__, 6, false);
                    ctx.R13 = __movSource__ + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__Temp0_0, (__Temp0_0 & 1u) != 0);
                    // The same exit check applies here, with labels 0x206BA32 and 0x206BA3A as the
                    // direct targets.
                    if ((__Temp0_0 & 0xFFFFFFFE) != EntryReturnAddr)
                    {
                        switch (__Temp0_0 & 0xFFFFFFFE)
                        {
                            case 0x206BA32: goto L_206BA32;
                            case 0x206BA3A: goto L_206BA3A;
                        }
                        // The range covers this routine's body, so an address inside it that
                        // matches no label raises a JumpError.
                        if ((__Temp0_0 & 0xFFFFFFFE) >= 0x206BA06 && (__Temp0_0 & 0xFFFFFFFE) <= 0x206BA7B)
                            throw Recomp.JumpError("FUN_0206BA04", 0x206BA72, __Temp0_0);
                        uint __linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, __Temp0_0);
                        Recomp.TailJump(ctx, __linkReg, __returnAddr);
                    }
                }
                // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address before
                // returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__Temp0_0 & 1u) << 5, 0xFF);
            }
        }
    }
}
