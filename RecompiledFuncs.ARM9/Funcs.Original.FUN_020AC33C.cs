/*
 * Emulates a Thumb routine on the register context ctx: given an object in R0 and two arguments in
 * R1 and R2, it stores them into one of the object's 20-byte records. It pushes R1 through
 * FUN_020ABD3C and masks the result with the word at R0+36 minus one to pick a slot. It then asks
 * FUN_020AC160 for a match; if there is one, only R2 is handed on and 0 is returned. Otherwise it
 * claims the slot, relocating or chaining through the link word at +16 and the cursor record at
 * R0+28, walks the cursor down to a usable record and returns 1. If the cursor reaches the array
 * base at R0+32, it calls FUN_020AC1CC and reruns itself, returning the nested call's result.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC33C(LibRecomp.RecompContext ctx)
        {
            // 34259772 is 0x020AC33C, the routine's own entry address. The same value is passed to
            // NoteBlock, HandleEvents and the recursive JumpCycles below.
            Recomp.NoteEntry(34259772U);
            // The caller's return address with the Thumb bit cleared. Each epilogue compares the
            // popped return address against it to choose between a plain return and a jump
            // elsewhere.
            uint _curThumb = ctx.R14 & ~1U;
            // When an unwound call is being resumed, execution jumps straight to the label after
            // the recorded address. Most of these addresses are the ones passed to PushActiveCall
            // below, so each must stay paired with the label that follows its call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34259802U)) goto L0;
                if (Recomp.TakePendingResume(34259808U)) goto L1;
                if (Recomp.TakePendingResume(34259826U)) goto L2;
                if (Recomp.TakePendingResume(34259836U)) goto L3;
                if (Recomp.TakePendingResume(34259840U)) goto L4;
                if (Recomp.TakePendingResume(34259868U)) goto L5;
                if (Recomp.TakePendingResume(34259894U)) goto L6;
                if (Recomp.TakePendingResume(34259910U)) goto L7;
                if (Recomp.TakePendingResume(34259912U)) goto L8;
                if (Recomp.TakePendingResume(34259932U)) goto L9;
                if (Recomp.TakePendingResume(34259940U)) goto L10;
                if (Recomp.TakePendingResume(34259956U)) goto L11;
                if (Recomp.TakePendingResume(34259964U)) goto L12;
                if (Recomp.TakePendingResume(34259970U)) goto L13;
                if (Recomp.TakePendingResume(34259978U)) goto L14;
                if (Recomp.TakePendingResume(34259988U)) goto L15;
                if (Recomp.TakePendingResume(34259994U)) goto L16;
                if (Recomp.TakePendingResume(34260016U)) goto L17;
                if (Recomp.TakePendingResume(34260026U)) goto L18;
                if (Recomp.TakePendingResume(34260040U)) goto L19;
                if (Recomp.TakePendingResume(34260048U)) goto L20;
                if (Recomp.TakePendingResume(34260058U)) goto L21;
            }
            // Charges the prologue's fetch cycles first. NoteBlock and the event check then let
            // the scheduler run any due events at this block boundary.
            Scheduler.Cycles += CPUTiming.FetchCycles(34259744U, 2, true) + CPUTiming.FetchCycles(34259776U, 7, true);
            Recomp.NoteBlock(ctx, 34259772U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34259772U);
            // push {r1-r7, lr}
            uint entrySp = ctx.R13;
            // push {r1-r7, lr} writes eight words into the 32 bytes below the entry stack pointer
            // in ascending register order, so R14 lands at frame+28, where all three pops read the
            // return address.
            uint frame = entrySp - 32U;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 4U, ctx.R2);
            Memory.Write32(frame + 8U, ctx.R3);
            Memory.Write32(frame + 12U, ctx.R4);
            Memory.Write32(frame + 16U, ctx.R5);
            Memory.Write32(frame + 20U, ctx.R6);
            Memory.Write32(frame + 24U, ctx.R7);
            Memory.Write32(frame + 28U, ctx.R14);
            // The saving that SequentialSaving returns for the eight consecutive stores is taken
            // off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
            ctx.R13 = entrySp - 32U;
            // R5 keeps the object for the whole routine. Its words at +28, +32, +36 and +40 drive
            // every later step.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R1;
            // The R1 and R2 arguments go to [sp] and [sp+4], the slots that already hold the same
            // pushed values. The calls below reuse R0 to R3, so later steps reload the arguments
            // from here, and the pops still restore R1 and R2 unchanged.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34260060U);
            // The first word of the R1 argument is compared with 0x1000001. Only on equality is
            // FUN_0200DFC8 called, and execution reaches L0 either way.
            ctx.R0 = 16777217U; // 0x1000001
            Memory.Write32(ctx.R13 + 4U, ctx.R2);
            uint cmpLhs0 = ctx.R1;
            uint cmpRhs0 = ctx.R0;
            uint cmpDiff0 = cmpLhs0 - cmpRhs0;
            // Flags follow ARM CMP: C means no borrow (unsigned lhs >= rhs), and V means the
            // operand signs differ and the result's sign differs from lhs.
            ctx.N = (int) cmpDiff0 < 0;
            ctx.Z = cmpDiff0 == 0U;
            ctx.C = cmpLhs0 >= cmpRhs0;
            ctx.V = (int) ((cmpLhs0 ^ cmpRhs0) & (cmpLhs0 ^ cmpDiff0)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259802U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34259776U, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34260064U);
                // Three constant words and 96 fill R0 to R3 as arguments for FUN_0200DFC8. R14 is
                // the call-site address plus one, so a return through it resumes in Thumb state.
                ctx.R0 = 34644124U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34260068U);
                ctx.R1 = 34644145U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34260072U);
                ctx.R2 = 34644116U;
                uint lineNumber0 = 96U;
                ctx.N = (int) lineNumber0 < 0;
                ctx.Z = lineNumber0 == 0U;
                ctx.R3 = lineNumber0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33611720U, true);
                ctx.R14 = 34259803U;
                Recomp.PushActiveCall(34259802U);
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                // While the callee is unwinding the emulated stack, execution continues here only
                // if TryResumeAt accepts this call site. Otherwise the routine returns so the
                // unwind can propagate.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259802U)) return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259776U, 3, true);
            // The R1 argument is reloaded from its spill slot and passed alone to FUN_020ABD3C.
            // The R0 result is then masked into a slot index.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(34258236U, true);
            ctx.R14 = 34259809U;
            Recomp.PushActiveCall(34259808U);
            Funcs.FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259808U)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259808U, 9, true);
            // The slot index is the result ANDed with (word at R5+36 minus 1). With 8 at +36 the
            // mask is 7, so a result of 0x2D gives slot 5. With 0 at +36 the subtraction wraps and
            // the mask keeps every bit.
            ctx.R1 = Loads.Word(ctx.R5 + 36U);
            ctx.R1 = ctx.R1 - 1U;
            ctx.R4 = ctx.R1;
            ctx.R4 = ctx.R4 & ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R5;
            // An ADDS of zero acts as a flag-setting move. C and V always end clear, and only N
            // and Z reflect the value.
            uint addLhs1 = ctx.R4;
            uint addRhs1 = 0U;
            uint addSum1 = addLhs1 + addRhs1;
            ctx.N = (int) addSum1 < 0;
            ctx.Z = addSum1 == 0U;
            ctx.C = addSum1 < addLhs1;
            ctx.V = (int) ((addLhs1 ^ addSum1) & (addRhs1 ^ addSum1)) < 0;
            ctx.R2 = addSum1;
            // FUN_020AC160 gets the object, the R1 argument and the slot index. A nonzero R0
            // result goes with the R2 argument to FUN_020A4174 and the routine returns 0. A zero
            // result leads on to L4.
            Scheduler.Cycles += CPUTiming.JumpCycles(34259296U, true);
            ctx.R14 = 34259827U;
            Recomp.PushActiveCall(34259826U);
            Funcs.FUN_020AC160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259826U)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259808U, 2, true);
            uint cmpLhs2 = ctx.R0;
            uint cmpRhs2 = 0U;
            uint cmpDiff2 = cmpLhs2 - cmpRhs2;
            ctx.N = (int) cmpDiff2 < 0;
            ctx.Z = cmpDiff2 == 0U;
            ctx.C = cmpLhs2 >= cmpRhs2;
            ctx.V = (int) ((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpDiff2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259840U, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34259808U, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34259837U;
            Recomp.PushActiveCall(34259836U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259836U)) return;
            L3:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34259808U, 2, true);
            // Returns 0 in R0 on the path where FUN_020AC160 found something.
            uint result3 = 0U;
            ctx.N = (int) result3 < 0;
            ctx.Z = result3 == 0U;
            ctx.R0 = result3;
            // pop {r1-r7, pc}
            uint popSp3 = ctx.R13;
            ctx.R1 = Memory.Read32(popSp3);
            ctx.R2 = Memory.Read32(popSp3 + 4U);
            ctx.R3 = Memory.Read32(popSp3 + 8U);
            ctx.R4 = Memory.Read32(popSp3 + 12U);
            ctx.R5 = Memory.Read32(popSp3 + 16U);
            ctx.R6 = Memory.Read32(popSp3 + 20U);
            ctx.R7 = Memory.Read32(popSp3 + 24U);
            uint returnAddr3 = Memory.Read32(popSp3 + 28U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popSp3, 8, false);
            ctx.R13 = popSp3 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr3, (returnAddr3 & 1U) != 0U);
            // A return address other than the caller's moves control elsewhere. Known labels in
            // this routine are entered directly, other addresses inside its range raise JumpError,
            // and anything outside goes through IndirectJump and then TailJump back to the caller.
            if ((returnAddr3 & ~1U) != _curThumb)
            {
                uint target = returnAddr3 & ~1U;
                if (target <= 34259912U)
                {
                    switch (target)
                    {
                        case 34259802U: goto L0;
                        case 34259840U: goto L4;
                        case 34259894U: goto L6;
                        case 34259910U: goto L7;
                        case 34259912U: goto L8;
                    }
                }
                else if (target <= 34259978U)
                {
                    switch (target)
                    {
                        case 34259970U: goto L13;
                        case 34259978U: goto L14;
                    }
                }
                else
                {
                    switch (target)
                    {
                        case 34259994U: goto L16;
                        case 34260026U: goto L18;
                        case 34260040U: goto L19;
                    }
                }
                // The unsigned subtraction turns a two-sided test into one compare: addresses
                // below 34259774 wrap to huge values and fail. The range covers 34259774 up to
                // 34260083.
                if ((returnAddr3 & ~1U) - 34259774U < 310U)
                {
                    throw Recomp.JumpError("FUN_020AC33C", 34259838U, returnAddr3);
                }
                // R14 is captured before IndirectJump, so TailJump receives the value held before
                // the jump ran.
                uint callerLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr3);
                Recomp.TailJump(ctx, callerLr, _curThumb);
            }
            // Bit 5 of CPSR is the Thumb state bit, and this line sets it from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((returnAddr3 & 1U) << 5), 255);
            return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259840U, 9, true);
            // Entry address = base word at R5+32 + index * 20. With index 5 that is base+100, and
            // its word at +8 is compared with 0x1000001.
            ctx.R1 = Loads.Word(ctx.R5 + 32U);
            ctx.R7 = 20U;
            ctx.R0 = ctx.R4;
            uint product4 = ctx.R7 * ctx.R0;
            ctx.R0 = product4;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R4 + 8U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34260060U);
            ctx.R0 = 16777217U; // 0x1000001
            uint cmpDiff4 = ctx.R1 - ctx.R0;
            ctx.Z = cmpDiff4 == 0U;
            // If the claimed entry's +8 word equals 0x1000001, it is filled at L14 directly,
            // without touching any chain.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259978U, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34259840U, 5, true);
            ctx.R0 = ctx.R4;
            uint addLhs4 = ctx.R0;
            uint addRhs4 = 8U;
            uint addSum4 = addLhs4 + addRhs4;
            ctx.N = (int) addSum4 < 0;
            ctx.Z = addSum4 == 0U;
            ctx.C = addSum4 < addLhs4;
            ctx.V = (int) ((addLhs4 ^ addSum4) & (addRhs4 ^ addSum4)) < 0;
            ctx.R0 = addSum4;
            // R6 takes the cursor word at R5+28. That record receives either the displaced
            // occupant's fields or the new values chained in at L13.
            ctx.R6 = Loads.Word(ctx.R5 + 28U);
            // The occupant's +8 field goes through FUN_020ABD3C, and the same mask is applied at
            // L5. This gives the slot the occupant maps to.
            Scheduler.Cycles += CPUTiming.JumpCycles(34258236U, true);
            ctx.R14 = 34259869U;
            Recomp.PushActiveCall(34259868U);
            Funcs.FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259868U)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259840U, 2, true) + CPUTiming.FetchCycles(34259872U, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 36U);
            ctx.R1 = ctx.R1 - 1U;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 & ctx.R0;
            uint cmpLhs5 = ctx.R4;
            uint cmpRhs5 = ctx.R6;
            uint cmpDiff5 = cmpLhs5 - cmpRhs5;
            ctx.Z = cmpDiff5 == 0U;
            ctx.C = cmpLhs5 >= cmpRhs5;
            // This is an unsigned lower-or-same test. With the claimed entry at 0x100 and the
            // cursor at 0x140, C is clear, so L13 links the cursor record in after the claimed
            // entry instead of relocating.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259970U, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34259872U, 6, true);
            ctx.R0 = ctx.R2;
            ctx.R1 = Loads.Word(ctx.R5 + 32U);
            // R7 = base + the occupant's own slot * 20. If that equals the claimed entry, the
            // occupant stays where it is and L13 chains the cursor record after it.
            uint product5 = ctx.R7 * ctx.R0;
            ctx.R0 = product5;
            ctx.R7 = ctx.R1 + ctx.R0;
            uint cmpDiff5b = ctx.R7 - ctx.R4;
            ctx.Z = cmpDiff5b == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259970U, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34259872U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259912U, true);
            // The walk starts from the occupant's own slot and follows the +16 links until one
            // points at the claimed entry.
            goto L8;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259872U, 2, true);
            Recomp.NoteBlock(ctx, 34259894U);
            // The chain walk loops, so each pass records the block and polls the scheduler for due
            // events.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34259894U);
            uint cmpLhs6 = ctx.R0;
            uint cmpRhs6 = 0U;
            uint cmpDiff6 = cmpLhs6 - cmpRhs6;
            ctx.Z = cmpDiff6 == 0U;
            ctx.C = cmpLhs6 >= cmpRhs6;
            ctx.V = (int) ((cmpLhs6 ^ cmpRhs6) & (cmpLhs6 ^ cmpDiff6)) < 0;
            // A zero link means the walk ran out before reaching the claimed entry. FUN_0200DFC8
            // is then called with constants and 118, and the walk continues from R7's link.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259910U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34259872U, 3, true) + CPUTiming.FetchCycles(34259904U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34260076U);
                ctx.R0 = 34644157U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34260068U);
                ctx.R1 = 34644145U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34260072U);
                ctx.R2 = 34644116U;
                uint lineNumber6 = 118U;
                ctx.N = (int) lineNumber6 < 0;
                ctx.Z = lineNumber6 == 0U;
                ctx.R3 = lineNumber6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33611720U, true);
                ctx.R14 = 34259911U;
                Recomp.PushActiveCall(34259910U);
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259910U)) return;
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259904U, 1, true);
            // Advances R7 to the next entry in the chain.
            ctx.R7 = Loads.Word(ctx.R7 + 16U);
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259904U, 3, true);
            // The walk stops when R7's link equals the claimed entry R4, which leaves R7 as its
            // predecessor.
            ctx.R0 = Loads.Word(ctx.R7 + 16U);
            uint cmpDiff8 = ctx.R0 - ctx.R4;
            ctx.Z = cmpDiff8 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34259894U, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34259904U, 7, true);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 8U;
            uint addLhs8 = ctx.R1;
            uint addRhs8 = 8U;
            uint addSum8 = addLhs8 + addRhs8;
            ctx.N = (int) addSum8 < 0;
            ctx.Z = addSum8 == 0U;
            ctx.C = addSum8 < addLhs8;
            ctx.V = (int) ((addLhs8 ^ addSum8) & (addRhs8 ^ addSum8)) < 0;
            ctx.R1 = addSum8;
            // The predecessor is relinked to the cursor record before the occupant's fields are
            // passed to it, so the chain now runs through the cursor record in place of the
            // claimed entry.
            Memory.Write32(ctx.R7 + 16U, ctx.R6);
            // FUN_020A4174 receives (cursor+8, claimed+8) here and (cursor, claimed) next. These
            // are the same +8 and +0 field pairs used for the new values at L14 and L16.
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34259933U;
            Recomp.PushActiveCall(34259932U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259932U)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259904U, 2, true) + CPUTiming.FetchCycles(34259936U, 2, true);
            ctx.R0 = ctx.R6;
            uint addLhs9 = ctx.R4;
            uint addRhs9 = 0U;
            uint addSum9 = addLhs9 + addRhs9;
            ctx.N = (int) addSum9 < 0;
            ctx.Z = addSum9 == 0U;
            ctx.C = addSum9 < addLhs9;
            ctx.V = (int) ((addLhs9 ^ addSum9) & (addRhs9 ^ addSum9)) < 0;
            ctx.R1 = addSum9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34259941U;
            Recomp.PushActiveCall(34259940U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259940U)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259936U, 8, true);
            ctx.R0 = Loads.Word(ctx.R4 + 16U);
            // The cursor record takes over the claimed entry's link, completing its place in the
            // chain.
            Memory.Write32(ctx.R6 + 16U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34260080U);
            // R6 is reused for a constant that FUN_020A4174 receives as the second argument for
            // both fields of the claimed entry.
            ctx.R6 = 35288568U;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 8U;
            uint addLhs10 = ctx.R6;
            uint addRhs10 = 0U;
            uint addSum10 = addLhs10 + addRhs10;
            ctx.N = (int) addSum10 < 0;
            ctx.Z = addSum10 == 0U;
            ctx.C = addSum10 < addLhs10;
            ctx.V = (int) ((addLhs10 ^ addSum10) & (addRhs10 ^ addSum10)) < 0;
            ctx.R1 = addSum10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34259957U;
            Recomp.PushActiveCall(34259956U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259956U)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259936U, 4, true);
            ctx.R0 = ctx.R4;
            uint addLhs11 = ctx.R6;
            uint addRhs11 = 0U;
            uint addSum11 = addLhs11 + addRhs11;
            ctx.N = (int) addSum11 < 0;
            ctx.Z = addSum11 == 0U;
            ctx.C = addSum11 < addLhs11;
            ctx.V = (int) ((addLhs11 ^ addSum11) & (addRhs11 ^ addSum11)) < 0;
            ctx.R1 = addSum11;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34259965U;
            Recomp.PushActiveCall(34259964U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259964U)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259936U, 2, true) + CPUTiming.FetchCycles(34259968U, 1, true);
            ctx.R0 = 0U;
            // The claimed entry's link is cleared before L14 fills its +8 field with the R1
            // argument.
            Memory.Write32(ctx.R4 + 16U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259978U, true);
            goto L14;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259968U, 4, true);
            // The splice step: the cursor record takes R4's old link, R4 then links to it, and the
            // cursor record becomes the entry filled at L14.
            ctx.R0 = Loads.Word(ctx.R4 + 16U);
            Memory.Write32(ctx.R6 + 16U, ctx.R0);
            Memory.Write32(ctx.R4 + 16U, ctx.R6);
            ctx.R4 = ctx.R6;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259968U, 5, true);
            // The R1 argument goes to FUN_020A4174 together with the chosen entry's +8 field.
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R13);
            uint addLhs14 = ctx.R0;
            uint addRhs14 = 8U;
            uint addSum14 = addLhs14 + addRhs14;
            ctx.N = (int) addSum14 < 0;
            ctx.Z = addSum14 == 0U;
            ctx.C = addSum14 < addLhs14;
            ctx.V = (int) ((addLhs14 ^ addSum14) & (addRhs14 ^ addSum14)) < 0;
            ctx.R0 = addSum14;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34259989U;
            Recomp.PushActiveCall(34259988U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259988U)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259968U, 3, true);
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34260060U);
            ctx.R1 = 16777217U; // 0x1000001
            // R2 holds the address of the cursor word at R5+28, so the loop can step it back in
            // place. R1 keeps 0x1000001 for the test at L16.
            ctx.R2 = ctx.R2 + 28U;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34259968U, 3, true) + CPUTiming.FetchCycles(34260000U, 1, true);
            Recomp.NoteBlock(ctx, 34259994U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34259994U);
            // The cursor record counts as usable only when its +8 word equals 0x1000001 and its
            // link is zero. If either test fails, execution moves to L18.
            ctx.R0 = Loads.Word(ctx.R5 + 28U);
            ctx.R3 = Loads.Word(ctx.R0 + 8U);
            uint cmpDiff16 = ctx.R3 - ctx.R1;
            ctx.Z = cmpDiff16 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34260026U, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34260000U, 3, true);
            ctx.R3 = Loads.Word(ctx.R0 + 16U);
            uint next16 = ctx.R3;
            ctx.Z = next16 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34260026U, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34260000U, 4, true);
            // With a usable cursor in place, the R2 argument goes to FUN_020A4174 with the chosen
            // entry's +0 field.
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            uint addLhs16 = ctx.R4;
            uint addRhs16 = 0U;
            uint addSum16 = addLhs16 + addRhs16;
            ctx.N = (int) addSum16 < 0;
            ctx.Z = addSum16 == 0U;
            ctx.C = addSum16 < addLhs16;
            ctx.V = (int) ((addLhs16 ^ addSum16) & (addRhs16 ^ addSum16)) < 0;
            ctx.R0 = addSum16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34260017U;
            Recomp.PushActiveCall(34260016U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260016U)) return;
            L17:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34260000U, 5, true);
            // The word at R5+40 is incremented by one before 1 is returned in R0.
            ctx.R0 = Loads.Word(ctx.R5 + 40U);
            uint addLhs17 = ctx.R0;
            uint addRhs17 = 1U;
            uint addSum17 = addLhs17 + addRhs17;
            ctx.C = addSum17 < addLhs17;
            ctx.V = (int) ((addLhs17 ^ addSum17) & (addRhs17 ^ addSum17)) < 0;
            ctx.R0 = addSum17;
            Memory.Write32(ctx.R5 + 40U, ctx.R0);
            uint result17 = 1U;
            ctx.N = (int) result17 < 0;
            ctx.Z = result17 == 0U;
            ctx.R0 = result17;
            // pop {r1-r7, pc}
            uint popSp17 = ctx.R13;
            ctx.R1 = Memory.Read32(popSp17);
            ctx.R2 = Memory.Read32(popSp17 + 4U);
            ctx.R3 = Memory.Read32(popSp17 + 8U);
            ctx.R4 = Memory.Read32(popSp17 + 12U);
            ctx.R5 = Memory.Read32(popSp17 + 16U);
            ctx.R6 = Memory.Read32(popSp17 + 20U);
            ctx.R7 = Memory.Read32(popSp17 + 24U);
            uint returnAddr17 = Memory.Read32(popSp17 + 28U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popSp17, 8, false);
            ctx.R13 = popSp17 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr17, (returnAddr17 & 1U) != 0U);
            if ((returnAddr17 & ~1U) != _curThumb)
            {
                uint target = returnAddr17 & ~1U;
                if (target <= 34259912U)
                {
                    switch (target)
                    {
                        case 34259802U: goto L0;
                        case 34259840U: goto L4;
                        case 34259894U: goto L6;
                        case 34259910U: goto L7;
                        case 34259912U: goto L8;
                    }
                }
                else if (target <= 34259978U)
                {
                    switch (target)
                    {
                        case 34259970U: goto L13;
                        case 34259978U: goto L14;
                    }
                }
                else
                {
                    switch (target)
                    {
                        case 34259994U: goto L16;
                        case 34260026U: goto L18;
                        case 34260040U: goto L19;
                    }
                }
                if ((returnAddr17 & ~1U) - 34259774U < 310U)
                {
                    throw Recomp.JumpError("FUN_020AC33C", 34260024U, returnAddr17);
                }
                uint callerLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr17);
                Recomp.TailJump(ctx, callerLr, _curThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((returnAddr17 & 1U) << 5), 255);
            return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34260000U, 3, true);
            ctx.R3 = Loads.Word(ctx.R5 + 32U);
            // The cursor stops at the array base at R5+32. Otherwise it moves back one 20-byte
            // record and retests, so from base+60 it tries base+40, then base+20, then base.
            uint cmpDiff18 = ctx.R0 - ctx.R3;
            ctx.Z = cmpDiff18 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34260040U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34260032U, 4, true);
                ctx.R0 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R0 - 20U;
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34259994U, true);
                goto L16;
            }
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34260032U, 4, true);
            uint addLhs19 = ctx.R5;
            uint addRhs19 = 0U;
            uint addSum19 = addLhs19 + addRhs19;
            ctx.C = addSum19 < addLhs19;
            ctx.V = (int) ((addLhs19 ^ addSum19) & (addRhs19 ^ addSum19)) < 0;
            ctx.R0 = addSum19;
            uint flag19 = 1U;
            ctx.N = (int) flag19 < 0;
            ctx.Z = flag19 == 0U;
            ctx.R1 = flag19;
            // No usable record was found, so FUN_020AC1CC is called with the object and 1 before
            // the whole routine is rerun.
            Scheduler.Cycles += CPUTiming.JumpCycles(34259404U, true);
            ctx.R14 = 34260049U;
            Recomp.PushActiveCall(34260048U);
            Funcs.FUN_020AC1CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260048U)) return;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34260032U, 5, true);
            // The original R1 and R2 arguments are reloaded from their spill slots so the nested
            // call sees the same inputs as this one.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R2 = Loads.Word(ctx.R13 + 4U);
            uint addLhs20 = ctx.R5;
            uint addRhs20 = 0U;
            uint addSum20 = addLhs20 + addRhs20;
            ctx.N = (int) addSum20 < 0;
            ctx.Z = addSum20 == 0U;
            ctx.C = addSum20 < addLhs20;
            ctx.V = (int) ((addLhs20 ^ addSum20) & (addRhs20 ^ addSum20)) < 0;
            ctx.R0 = addSum20;
            // Calls this same routine, so the nested call repeats the prologue, resume checks and
            // slot lookup on its own frame.
            Scheduler.Cycles += CPUTiming.JumpCycles(34259772U, true);
            ctx.R14 = 34260059U;
            Recomp.PushActiveCall(34260058U);
            Funcs.FUN_020AC33C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260058U)) return;
            L21:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34260032U, 1, true);
            // pop {r1-r7, pc}
            uint popSp21 = ctx.R13;
            ctx.R1 = Memory.Read32(popSp21);
            ctx.R2 = Memory.Read32(popSp21 + 4U);
            ctx.R3 = Memory.Read32(popSp21 + 8U);
            ctx.R4 = Memory.Read32(popSp21 + 12U);
            ctx.R5 = Memory.Read32(popSp21 + 16U);
            ctx.R6 = Memory.Read32(popSp21 + 20U);
            ctx.R7 = Memory.Read32(popSp21 + 24U);
            uint returnAddr21 = Memory.Read32(popSp21 + 28U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popSp21, 8, false);
            ctx.R13 = popSp21 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr21, (returnAddr21 & 1U) != 0U);
            if ((returnAddr21 & ~1U) != _curThumb)
            {
                uint target = returnAddr21 & ~1U;
                if (target <= 34259912U)
                {
                    if (target <= 34259840U)
                    {
                        switch (target)
                        {
                            case 34259802U: goto L0;
                            case 34259840U: goto L4;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 34259894U: goto L6;
                            case 34259910U: goto L7;
                            case 34259912U: goto L8;
                        }
                    }
                }
                else if (target <= 34259978U)
                {
                    switch (target)
                    {
                        case 34259970U: goto L13;
                        case 34259978U: goto L14;
                    }
                }
                else
                {
                    switch (target)
                    {
                        case 34259994U: goto L16;
                        case 34260026U: goto L18;
                        case 34260040U: goto L19;
                    }
                }
                if ((returnAddr21 & ~1U) - 34259774U < 310U)
                {
                    throw Recomp.JumpError("FUN_020AC33C", 34260058U, returnAddr21);
                }
                uint callerLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr21);
                Recomp.TailJump(ctx, callerLr, _curThumb);
            }
            // Sets the CPSR Thumb bit from bit 0 of the return address, as the other two returns
            // do.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((returnAddr21 & 1U) << 5), 255);
        }
    }
}
