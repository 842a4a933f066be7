/*
 * Three ARM9 Thumb routines run against a shared RecompContext register file, emulated Memory and
 * the Scheduler cycle counter. Each one charges fetch cycles, may service pending events at entry,
 * and pushes registers onto the emulated stack. It then makes its calls through Funcs with R14 set
 * to a Thumb return address and pops the registers back to return. FUN_02035AE4 stores R1 into the
 * structure at R0, may call FUN_02035B2C, may pass R4 times 12 and a size of 12 to two more calls,
 * and returns R0 unchanged. Every call site is also a label, so a run can re-enter mid-function
 * through the pending-resume checks at entry or the TryResumeAt checks after each call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes a pointer in R0 and a value in R1 and keeps them in R5 and R4 across the
            /// calls. Both are restored from the pushed copies on exit, and the same R0 pointer is
            /// returned.
            /// </summary>
            public static void FUN_02035AE4(RecompContext ctx) {
                NoteEntry(0x02035AE4);
                // The Thumb bit is cleared so the popped return address can be matched against it
                // whatever state the caller was in.
                uint returnAddr = ctx.R14 & 0xFFFFFFFE;
                // A pending resume jumps straight to the label after the matching call and skips
                // the cycle charge, event check and push, so the saved registers must already be
                // on the emulated stack.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02035AFC)) { goto L_0x02035AFC; }
                    if (TakePendingResume(0x02035B10)) { goto L_0x02035B10; }
                    if (TakePendingResume(0x02035B1A)) { goto L_0x02035B1A; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035AE0, 8, true);
                NoteBlock(ctx, 0x02035AE4);
                // Events are checked only here at entry; cycles added later in the body are not
                // checked again in this function.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x02035AE4);
                }
                /* push registers {r4, r5, r6, lr} */
                uint sp = ctx.R13;
                // The lowest register goes to the lowest address, so R4 is at SP-16 and the saved
                // R14 at SP-4, the layout the epilogue reads back.
                uint writeAddr = sp - 0x10;
                Memory.Write32(writeAddr, ctx.R4);
                Memory.Write32(writeAddr + 4, ctx.R5);
                Memory.Write32(writeAddr + 8, ctx.R6);
                Memory.Write32(writeAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(writeAddr, 4, true);
                ctx.R13 = sp - 0x10;
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035B20);
                ctx.R1 = 0x0219E578;
                // R1 is written into the word at offset 0xC of the structure passed in R0.
                Memory.Write32(ctx.R5 + 0xC, ctx.R4);
                // The word at 0x0219E578+0x24 is compared with zero. The flags follow ARM CMP: C
                // means no borrow, and V is set when the operand signs differ and the result's
                // sign differs from the left operand.
                ctx.R0 = Word(ctx.R1 + 0x24);
                uint cmpLhs = ctx.R0;
                uint cmpRhs = 0x0;
                uint cmpResult = cmpLhs - cmpRhs;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
                // N equal to V is the signed greater-or-equal test. A word of 5 gives N=0,V=0 and
                // skips the call, while 0xFFFFFFFF is -1, gives N=1,V=0 and calls FUN_02035B2C.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AFC, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035AE0, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035B24);
                    // FUN_02035B2C receives 0x0219E4F8 in R0 and the word at offset 0x28 of the
                    // same block in R1, which it passes on untouched to its first call.
                    ctx.R0 = 0x0219E4F8;
                    ctx.R1 = Word(ctx.R1 + 0x28);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02035B2C, true);
                    // The low bit marks a Thumb return. The callee masks it off, so its popped R14
                    // matches its own return address and it returns normally instead of jumping.
                    ctx.R14 = 0x02035AFD;
                    PushActiveCall(0x02035AFC);
                    Funcs.FUN_02035B2C(ctx);
                    PopActiveCall();
                    // While unwinding, the function returns at once unless TryResumeAt accepts
                    // this call site, in which case execution continues at the label below.
                    if (IsUnwinding && !TryResumeAt(0x02035AFC)) {
                        return;
                    }
                }
                // On the call path R0 was overwritten, so the word at +0x24 is read again here
                // rather than reused.
                L_0x02035AFC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035AE0, 2, true) + CPUTiming.FetchCycles(0x02035B00, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035B20);
                ctx.R0 = 0x0219E578;
                ctx.R0 = Word(ctx.R0 + 0x24);
                // Only N and V are computed because only the signed test reads them; Z and C are
                // rewritten on both paths before any later read.
                uint cmp2Lhs = ctx.R4;
                uint cmp2Rhs = ctx.R0;
                uint cmp2Result = cmp2Lhs - cmp2Rhs;
                ctx.N = (int)cmp2Result < 0;
                ctx.V = (int)((cmp2Lhs ^ cmp2Rhs) & (cmp2Lhs ^ cmp2Result)) < 0;
                // If R4 is signed greater than or equal to the word, both calls are skipped. For
                // example, R4=7 against 4 skips them, while R4=2 against 4 gives N=1,V=0 and goes
                // on.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02035B1A, true);
                    goto L_0x02035B1A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B00, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035B28);
                ctx.R6 = 0x0219E4FC;
                ctx.R1 = 0xC;
                // Adding zero is a flag-setting move: C and V always end up false, and N and Z are
                // taken from the multiply below, which replaces them.
                uint addLhs = ctx.R6;
                uint addRhs = 0x0;
                uint addResult = addLhs + addRhs;
                ctx.C = addResult < addLhs;
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R0 = addResult;
                // R1 becomes the low 32 bits of R4 times 12, so R4=3 gives 36 (0x24). The multiply
                // sets N and Z but leaves C and V from the add.
                uint product = ctx.R4 * ctx.R1;
                ctx.R1 = product;
                ctx.N = (int)product < 0;
                ctx.Z = product == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
                ctx.R14 = 0x02035B11;
                PushActiveCall(0x02035B10);
                Funcs.FUN_0202E128(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B10)) {
                    return;
                }
                L_0x02035B10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B00, 5, true);
                // R6 is reused without reloading, relying on it still holding 0x0219E4FC after
                // FUN_0202E128. The second call gets that address, the pointer from R5 and 12 in
                // R2.
                ctx.R0 = ctx.R6;
                uint add2Lhs = ctx.R5;
                uint add2Rhs = 0x0;
                uint add2Result = add2Lhs + add2Rhs;
                ctx.C = add2Result < add2Lhs;
                ctx.V = (int)((add2Lhs ^ add2Result) & (add2Rhs ^ add2Result)) < 0;
                ctx.R1 = add2Result;
                uint movValue = 0xC;
                ctx.N = (int)movValue < 0;
                ctx.Z = movValue == 0;
                ctx.R2 = movValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
                ctx.R14 = 0x02035B1B;
                PushActiveCall(0x02035B1A);
                Funcs.FUN_0202E19C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B1A)) {
                    return;
                }
                L_0x02035B1A:;
                uint popTarget;
                uint maskedTarget;
                // The epilogue sits in a loop because the popped address may point back into this
                // function. 0x02035AFC restarts the comparison step, and 0x02035B1A repeats this
                // pop with the next stack frame.
                do {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02035B00, 2, true);
                    // R0 is set from R5, so the caller gets back the same pointer it passed in R0.
                    uint add3Lhs = ctx.R5;
                    uint add3Rhs = 0x0;
                    uint add3Result = add3Lhs + add3Rhs;
                    ctx.N = (int)add3Result < 0;
                    ctx.Z = add3Result == 0;
                    ctx.C = add3Result < add3Lhs;
                    ctx.V = (int)((add3Lhs ^ add3Result) & (add3Rhs ^ add3Result)) < 0;
                    ctx.R0 = add3Result;
                    uint spBefore = ctx.R13;
                    uint readAddr = spBefore;
                    ctx.R4 = Memory.Read32(readAddr);
                    ctx.R5 = Memory.Read32(readAddr + 4);
                    ctx.R6 = Memory.Read32(readAddr + 8);
                    // The saved R14 is popped into popTarget rather than a register. Its low bit
                    // decides Thumb state for both the jump cycle charge and the CPSR update on
                    // exit.
                    popTarget = Memory.Read32(readAddr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(readAddr, 4, false);
                    ctx.R13 = spBefore + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    // In the normal case the popped address equals the caller's return address
                    // with the Thumb bit ignored, so the function falls through to the CPSR
                    // update.
                    if ((popTarget & 0xFFFFFFFE) == returnAddr) { goto skipReturn; }
                    maskedTarget = popTarget & 0xFFFFFFFE;
                    if (maskedTarget == 0x02035AFC) { goto L_0x02035AFC; }
                } while (maskedTarget == 0x02035B1A);
                // Unsigned subtraction turns this one compare into a range check. Targets from
                // 0x02035AE6 to 0x02035B2B are inside this function but are not labels handled
                // above, so they are rejected, while an address below 0x02035AE6 wraps to a large
                // value and passes.
                if ((popTarget & 0xFFFFFFFE) - 0x02035AE6 < 0x46u) { throw JumpError("FUN_02035AE4", 0x02035B1C, popTarget); }
                uint callerReturn = ctx.R14;
                // Any other address is entered through IndirectJump, after which TailJump receives
                // the R14 value held at that point and this function's own return address.
                IndirectJump(ctx, popTarget);
                TailJump(ctx, callerReturn, returnAddr);
                skipReturn:;
                // Bit 5 of the CPSR is the Thumb state bit. It is cleared and then set from the low
                // bit of the return address, and the other bits are left as they were.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popTarget & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Takes a pointer in R0 and keeps it in R4. It calls FUN_0202D894 and FUN_0202E0AC on
            /// R4+4, passes the second result and 12 to FUN_020187F4, stores that result at
            /// R4+0xA4, then calls FUN_0202E0AC on R4+4 again.
            /// </summary>
            public static void FUN_02035B2C(RecompContext ctx) {
                NoteEntry(0x02035B2C);
                uint returnAddr = ctx.R14 & 0xFFFFFFFE;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02035B38)) { goto L_0x02035B38; }
                    if (TakePendingResume(0x02035B3E)) { goto L_0x02035B3E; }
                    if (TakePendingResume(0x02035B44)) { goto L_0x02035B44; }
                    if (TakePendingResume(0x02035B50)) { goto L_0x02035B50; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B20, 6, true);
                NoteBlock(ctx, 0x02035B2C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x02035B2C);
                }
                /* push registers {r4, lr} */
                uint sp = ctx.R13;
                uint writeAddr = sp - 0x8;
                Memory.Write32(writeAddr, ctx.R4);
                Memory.Write32(writeAddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(writeAddr, 2, true);
                ctx.R13 = sp - 0x8;
                // R4+4 is rebuilt from R4 before each call because every call leaves its result in
                // R0.
                ctx.R4 = ctx.R0;
                uint addLhs = ctx.R4;
                uint addRhs = 0x4;
                uint addResult = addLhs + addRhs;
                ctx.C = addResult < addLhs;
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R0 = addResult;
                // R1 is not set here, so FUN_0202D894 sees whatever R1 the caller left; from
                // FUN_02035AE4 that is the word at 0x0219E578+0x28.
                uint movValue = 0x0;
                ctx.N = (int)movValue < 0;
                ctx.Z = movValue == 0;
                ctx.R2 = movValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
                ctx.R14 = 0x02035B39;
                PushActiveCall(0x02035B38);
                Funcs.FUN_0202D894(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B38)) {
                    return;
                }
                L_0x02035B38:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B20, 3, true);
                // The add sets flags, so C is set only when R4 is 0xFFFFFFFC or above. For
                // R4=0x02100000, R0 becomes 0x02100004 with C and V clear.
                uint add2Lhs = ctx.R4;
                uint add2Rhs = 0x4;
                uint add2Result = add2Lhs + add2Rhs;
                ctx.N = (int)add2Result < 0;
                ctx.Z = add2Result == 0;
                ctx.C = add2Result < add2Lhs;
                ctx.V = (int)((add2Lhs ^ add2Result) & (add2Rhs ^ add2Result)) < 0;
                ctx.R0 = add2Result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                ctx.R14 = 0x02035B3F;
                PushActiveCall(0x02035B3E);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B3E)) {
                    return;
                }
                L_0x02035B3E:;
                // R0 is not reloaded, so FUN_020187F4 takes the result of FUN_0202E0AC as its
                // first argument and 12 as its second.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B20, 1, true) + CPUTiming.FetchCycles(0x02035B40, 2, true);
                uint mov2Value = 0xC;
                ctx.N = (int)mov2Value < 0;
                ctx.Z = mov2Value == 0;
                ctx.R1 = mov2Value;
                // Unlike the other calls here, the jump cycle charge for FUN_020187F4 is requested
                // with false as the second argument.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
                ctx.R14 = 0x02035B45;
                PushActiveCall(0x02035B44);
                Funcs.FUN_020187F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B44)) {
                    return;
                }
                L_0x02035B44:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B40, 6, true);
                // R1 serves as the store address and is left holding R4+0xA4 when the next call is
                // made.
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xA4;
                Memory.Write32(ctx.R1, ctx.R0);
                uint add3Lhs = ctx.R4;
                uint add3Rhs = 0x4;
                uint add3Result = add3Lhs + add3Rhs;
                ctx.N = (int)add3Result < 0;
                ctx.Z = add3Result == 0;
                ctx.C = add3Result < add3Lhs;
                ctx.V = (int)((add3Lhs ^ add3Result) & (add3Rhs ^ add3Result)) < 0;
                ctx.R0 = add3Result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                ctx.R14 = 0x02035B51;
                PushActiveCall(0x02035B50);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B50)) {
                    return;
                }
                L_0x02035B50:;
                // R0 is not set before returning, so the caller receives whatever FUN_0202E0AC
                // left in R0.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02035B40, 1, true);
                uint spBefore = ctx.R13;
                uint readAddr = spBefore;
                ctx.R4 = Memory.Read32(readAddr);
                uint popTarget = Memory.Read32(readAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(readAddr, 2, false);
                ctx.R13 = spBefore + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                if ((popTarget & 0xFFFFFFFE) == returnAddr) { goto skipReturn; }
                // The wrapped compare rejects targets from 0x02035B2E to 0x02035B51, which lie
                // inside this routine; unlike FUN_02035AE4, this epilogue has no labels to
                // re-enter.
                if ((popTarget & 0xFFFFFFFE) - 0x02035B2E < 0x24u) { throw JumpError("FUN_02035B2C", 0x02035B50, popTarget); }
                uint callerReturn = ctx.R14;
                IndirectJump(ctx, popTarget);
                TailJump(ctx, callerReturn, returnAddr);
                skipReturn:;
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popTarget & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Fills a 16-byte stack area and passes it to FUN_02032D04 and FUN_02032CE4. It then
            /// calls FUN_0206F58C with the word at 0x0219C0B8 and both results, and returns 0.
            /// </summary>
            public static void FUN_02035B54(RecompContext ctx) {
                NoteEntry(0x02035B54);
                uint returnAddr = ctx.R14 & 0xFFFFFFFE;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02035B5E)) { goto L_0x02035B5E; }
                    if (TakePendingResume(0x02035B70)) { goto L_0x02035B70; }
                    if (TakePendingResume(0x02035B7A)) { goto L_0x02035B7A; }
                    if (TakePendingResume(0x02035B86)) { goto L_0x02035B86; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B40, 5, true);
                NoteBlock(ctx, 0x02035B54);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x02035B54);
                }
                /* push registers {r3, r4, r5, lr} */
                uint sp = ctx.R13;
                uint writeAddr = sp - 0x10;
                // R3 is included in the push and restored from the same slot on exit along with R4
                // and R5.
                Memory.Write32(writeAddr, ctx.R3);
                Memory.Write32(writeAddr + 4, ctx.R4);
                Memory.Write32(writeAddr + 8, ctx.R5);
                Memory.Write32(writeAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(writeAddr, 4, true);
                ctx.R13 = sp - 0x10;
                // A separate 16-byte area is reserved below the saved registers. It must be
                // released before the pop so the pop reads the saved words and not this area.
                ctx.R13 = ctx.R13 - 0x10;
                // R0 is copied into R4 before the first call, which receives the same R0
                // unchanged.
                uint addLhs = ctx.R0;
                uint addRhs = 0x0;
                uint addResult = addLhs + addRhs;
                ctx.N = (int)addResult < 0;
                ctx.Z = addResult == 0;
                ctx.C = addResult < addLhs;
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R4 = addResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x02035B5F;
                PushActiveCall(0x02035B5E);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B5E)) {
                    return;
                }
                L_0x02035B5E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B40, 1, true) + CPUTiming.FetchCycles(0x02035B60, 8, true);
                // R5 keeps the area's address for the later calls. After the stores, offsets 0 and
                // 8 hold the first call's result, and offsets 4 and 0xC hold the incoming R0.
                ctx.R5 = ctx.R13;
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                // Adding zero copies SP into R0 with C and V cleared. N and Z come from the
                // following move of 0 into R1, so Z ends set.
                uint add2Lhs = ctx.R5;
                uint add2Rhs = 0x0;
                uint add2Result = add2Lhs + add2Rhs;
                ctx.C = add2Result < add2Lhs;
                ctx.V = (int)((add2Lhs ^ add2Result) & (add2Rhs ^ add2Result)) < 0;
                ctx.R0 = add2Result;
                uint movValue = 0x0;
                ctx.N = (int)movValue < 0;
                ctx.Z = movValue == 0;
                ctx.R1 = movValue;
                Memory.Write32(ctx.R13 + 0xC, ctx.R4);
                Memory.Write32(ctx.R13 + 0x4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02035B71;
                PushActiveCall(0x02035B70);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B70)) {
                    return;
                }
                L_0x02035B70:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B60, 5, true);
                // The result of FUN_02032D04 is kept in R4, overwriting the incoming R0, which now
                // exists only in the stack area.
                ctx.R4 = ctx.R0;
                uint add3Lhs = ctx.R5;
                uint add3Rhs = 0x0;
                uint add3Result = add3Lhs + add3Rhs;
                ctx.C = add3Result < add3Lhs;
                ctx.V = (int)((add3Lhs ^ add3Result) & (add3Rhs ^ add3Result)) < 0;
                ctx.R0 = add3Result;
                // FUN_02032CE4 gets the same area address, with 1 in R1 where the previous call
                // got 0.
                uint mov2Value = 0x1;
                ctx.N = (int)mov2Value < 0;
                ctx.Z = mov2Value == 0;
                ctx.R1 = mov2Value;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x02035B7B;
                PushActiveCall(0x02035B7A);
                Funcs.FUN_02032CE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B7A)) {
                    return;
                }
                L_0x02035B7A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B60, 3, true) + CPUTiming.FetchCycles(0x02035B80, 3, true);
                // The result of FUN_02032CE4 becomes the third argument in R2, and R0 is loaded
                // with the word stored at 0x0219C0B8, not the address itself.
                ctx.R2 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035B8C);
                ctx.R0 = 0x0219C0B8;
                uint add4Lhs = ctx.R4;
                uint add4Rhs = 0x0;
                uint add4Result = add4Lhs + add4Rhs;
                ctx.N = (int)add4Result < 0;
                ctx.Z = add4Result == 0;
                ctx.C = add4Result < add4Lhs;
                ctx.V = (int)((add4Lhs ^ add4Result) & (add4Rhs ^ add4Result)) < 0;
                ctx.R1 = add4Result;
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F58C, true);
                ctx.R14 = 0x02035B87;
                PushActiveCall(0x02035B86);
                Funcs.FUN_0206F58C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02035B86)) {
                    return;
                }
                L_0x02035B86:;
                // The return value is 0 whatever the calls returned.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02035B80, 3, true);
                uint mov3Value = 0x0;
                ctx.N = (int)mov3Value < 0;
                ctx.Z = mov3Value == 0;
                ctx.R0 = mov3Value;
                // The local area is released first, so the pop starts at the R3 saved at entry.
                ctx.R13 = ctx.R13 + 0x10;
                uint spBefore = ctx.R13;
                uint readAddr = spBefore;
                ctx.R3 = Memory.Read32(readAddr);
                ctx.R4 = Memory.Read32(readAddr + 4);
                ctx.R5 = Memory.Read32(readAddr + 8);
                uint popTarget = Memory.Read32(readAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(readAddr, 4, false);
                ctx.R13 = spBefore + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                if ((popTarget & 0xFFFFFFFE) == returnAddr) { goto skipReturn; }
                // Targets from 0x02035B56 to 0x02035B8F fall inside this routine and raise
                // JumpError instead of being jumped to.
                if ((popTarget & 0xFFFFFFFE) - 0x02035B56 < 0x3Au) { throw JumpError("FUN_02035B54", 0x02035B8A, popTarget); }
                uint callerReturn = ctx.R14;
                IndirectJump(ctx, popTarget);
                TailJump(ctx, callerReturn, returnAddr);
                skipReturn:;
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popTarget & 1) << 5), 0xFF);
            }
        }
    }
}
