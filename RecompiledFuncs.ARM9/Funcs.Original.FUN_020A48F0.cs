/*
 * Runs a recompiled ARM Thumb routine that takes an object in R0 and returns -1 in R0 in two
 * cases: when the word at +0x24 minus the word at +0x28 is below 1, or when FUN_020A40B0 returns
 * zero. Otherwise it reverses a table of 8-byte entries in place and returns 0. The table is
 * reached through the stack slot whose address was passed to FUN_020A40B0 in R3. Each call to
 * another recompiled function is wrapped by PushActiveCall/PopActiveCall and checked for
 * unwinding, and the labels after the calls let a pending resume re-enter mid-function.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
    public static void FUN_020A48F0(LibRecomp.RecompContext ctx) {
        Recomp.NoteEntry(0x020A48F0);
        // Captures the caller's return address before any call overwrites R14, so the final pop
        // can recognise an ordinary return and take the fast exit at L12.
        uint jumpTarget = ctx.R14 & ~1u;
        // On re-entry after a suspension, jumps straight to the instruction following the call
        // that was interrupted, skipping the prologue whose stack writes already happened.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020A4904)) goto L0;
            if (Recomp.TakePendingResume(0x020A490A)) goto L1;
            if (Recomp.TakePendingResume(0x020A4912)) goto L2;
            if (Recomp.TakePendingResume(0x020A4918)) goto L3;
            if (Recomp.TakePendingResume(0x020A4936)) goto L4;
            if (Recomp.TakePendingResume(0x020A4942)) goto L5;
            if (Recomp.TakePendingResume(0x020A4952)) goto L6;
            if (Recomp.TakePendingResume(0x020A495C)) goto L7;
            if (Recomp.TakePendingResume(0x020A495E)) goto L8;
            if (Recomp.TakePendingResume(0x020A496A)) goto L9;
            if (Recomp.TakePendingResume(0x020A496C)) goto L10;
            if (Recomp.TakePendingResume(0x020A496E)) goto L11;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48E0, 7, true);
        Recomp.NoteBlock(ctx, 0x020A48F0);
        // Runs due scheduler events at block boundaries once the accumulated cycle count reaches
        // the next event time.
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020A48F0);
        }
        uint saved_r13 = ctx.R13;
        uint t0 = saved_r13 - 0x14u;
        // Pushes R4-R7 and R14 as five words just below the old stack pointer, the order the pop
        // at L11 reads them back.
        Write32(t0, ctx.R4);
        Write32(t0 + 0x04, ctx.R5);
        Write32(t0 + 0x08, ctx.R6);
        Write32(t0 + 0x0C, ctx.R7);
        Write32(t0 + 0x10, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 5, true);
        ctx.R13 = saved_r13 - 0x14u;
        // Reserves a 0x14-byte local frame: [sp] holds half the count, [sp+4] the last index,
        // [sp+8..0xF] an 8-byte temporary, and [sp+0x10] the slot filled via FUN_020A40B0.
        ctx.R13 = ctx.R13 - 0x14;
        ctx.R3 = Word(ctx.R0 + 0x24);
        ctx.R2 = Word(ctx.R0 + 0x28);
        ctx.R2 = ctx.R3 - ctx.R2;
        uint countLeft = ctx.R2;
        uint countRight = 0x00000001;
        // Compares the difference with 1 as a signed CMP; for example 10 and 10 give 0, and 0-1
        // sets N but not V, so the branch is not taken and the routine fails with -1.
        uint countResult = countLeft - countRight;
        ctx.N = (int)countResult < 0;
        ctx.Z = countResult == 0;
        ctx.C = countLeft >= countRight;
        ctx.V = ((int)((countLeft ^ countRight) & (countLeft ^ countResult)) < 0);
        // N equal to V means the signed difference is at least 1, which leads into the main work.
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A490A, true);
            goto L1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48E0, 1, true) + CPUTiming.FetchCycles(0x020A4900, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4974);
        ctx.R1 = 0x02108BCF;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
        // The return address carries bit 0 set to mark Thumb state, the same convention the pop at
        // L11 decodes.
        ctx.R14 = 0x020A4905;
        Recomp.PushActiveCall(0x020A4904);
        Funcs.FUN_020B30B4(ctx);
        Recomp.PopActiveCall();
        // If an unwind is in progress and this frame cannot resume at the call site, the routine
        // returns at once and leaves the registers as they are.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4904)) {
            return;
        }
L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4900, 3, true);
        Recomp.NoteBlock(ctx, 0x020A4904);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020A4904);
        }
        ctx.R0 = 0x00000000;
        // MVN of zero yields 0xFFFFFFFF, so every failure path returns -1.
        uint inverted = ~ctx.R0;
        ctx.N = (int)inverted < 0;
        ctx.Z = inverted == 0;
        ctx.R0 = inverted;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A496E, true);
        goto L11;
L1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4900, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4978);
        // R0 and R1 still hold the routine's original arguments here, and R3 points at the frame
        // slot at +0x10.
        ctx.R2 = 0x08000040;
        ctx.R3 = ctx.R13 + 0x10;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0, true);
        ctx.R14 = 0x020A4913;
        Recomp.PushActiveCall(0x020A4912);
        Funcs.FUN_020A40B0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4912)) {
            return;
        }
L2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4900, 2, true);
        uint lookupLeft = ctx.R0;
        uint lookupRight = 0x00000000;
        uint lookupResult = lookupLeft - lookupRight;
        ctx.Z = lookupResult == 0;
        ctx.C = lookupLeft >= lookupRight;
        ctx.V = ((int)((lookupLeft ^ lookupRight) & (lookupLeft ^ lookupResult)) < 0);
        // A zero result from FUN_020A40B0 joins the same -1 exit as the failed size check.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4918, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4900, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4904, true);
            goto L0;
        }
L3:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4900, 4, true) + CPUTiming.FetchCycles(0x020A4920, 1, true);
        // Reads back the word stored in the +0x10 slot and follows its +4 field to the record that
        // describes the table.
        ctx.R0 = Word(ctx.R13 + 0x10);
        ctx.R4 = Word(ctx.R0 + 0x04);
        ctx.R0 = Word(ctx.R4 + 0x1C);
        uint sizeLeft = ctx.R0;
        uint sizeRight = 0x00000000;
        uint sizeResult = sizeLeft - sizeRight;
        ctx.N = (int)sizeResult < 0;
        ctx.Z = sizeResult == 0;
        ctx.C = sizeLeft >= sizeRight;
        ctx.V = ((int)((sizeLeft ^ sizeRight) & (sizeLeft ^ sizeResult)) < 0);
        // A count of zero or below skips the reversal and returns 0.
        if (ctx.Z || ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A496C, true);
            goto L10;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4920, 10, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A497C);
        ctx.R0 = 0x01000001;
        ctx.R5 = 0x00000000;
        // Initialises the 8-byte temporary with 0x01000001 and 0 before it is first passed to
        // FUN_020A4174.
        Write32(ctx.R13 + 0x08, ctx.R0);
        Write32(ctx.R13 + 0x0C, ctx.R5);
        ctx.R1 = Word(ctx.R4 + 0x1C);
        // An arithmetic shift, which acts as floor division because the count is positive here; a
        // count of 5 gives 2 iterations and leaves the middle entry alone, and a count of 1 gives
        // none.
        ctx.R0 = (uint)((int)ctx.R1 >> 1);
        Write32(ctx.R13, ctx.R0);
        ctx.R0 = ctx.R1 - 0x00000001;
        Write32(ctx.R13 + 0x04, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A495E, true);
        goto L8;
L4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4920, 5, true) + CPUTiming.FetchCycles(0x020A4940, 1, true);
        Recomp.NoteBlock(ctx, 0x020A4936);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020A4936);
        }
        ctx.R1 = Word(ctx.R4 + 0x18);
        // Turns the index into a byte offset for 8-byte entries; index 2 becomes 16.
        ctx.R7 = ctx.R5 << 3;
        // The three calls to FUN_020A4174 take (temp, entry i), (entry i, entry j) and (entry j,
        // temp), the argument pattern of a swap through the temporary.
        ctx.R0 = ctx.R13 + 0x08;
        uint frontBase = ctx.R1;
        uint frontOffset = ctx.R7;
        uint frontAddress = frontBase + frontOffset;
        ctx.N = (int)frontAddress < 0;
        ctx.Z = frontAddress == 0;
        ctx.C = frontAddress < frontBase;
        ctx.V = ((int)((frontBase ^ frontAddress) & (frontOffset ^ frontAddress)) < 0);
        ctx.R1 = frontAddress;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
        ctx.R14 = 0x020A4943;
        Recomp.PushActiveCall(0x020A4942);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4942)) {
            return;
        }
L5:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4940, 8, true);
        ctx.R0 = Word(ctx.R13 + 0x04);
        ctx.R1 = Word(ctx.R4 + 0x18);
        // The mirror index j is last index minus i; with a count of 5 and i = 1 it is 3, an offset
        // of 24.
        ctx.R0 = ctx.R0 - ctx.R5;
        ctx.R6 = ctx.R0 << 3;
        // R7 still holds the offset of entry i, because R7 is saved across calls under the Thumb
        // convention the prologue follows.
        ctx.R0 = ctx.R1 + ctx.R7;
        uint backBase = ctx.R1;
        uint backOffset = ctx.R6;
        uint backAddress = backBase + backOffset;
        ctx.N = (int)backAddress < 0;
        ctx.Z = backAddress == 0;
        ctx.C = backAddress < backBase;
        ctx.V = ((int)((backBase ^ backAddress) & (backOffset ^ backAddress)) < 0);
        ctx.R1 = backAddress;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
        ctx.R14 = 0x020A4953;
        Recomp.PushActiveCall(0x020A4952);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4952)) {
            return;
        }
L6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4940, 5, true);
        ctx.R0 = Word(ctx.R4 + 0x18);
        ctx.R1 = ctx.R13 + 0x08;
        uint swapBase = ctx.R0;
        uint swapOffset = ctx.R6;
        uint swapAddress = swapBase + swapOffset;
        ctx.N = (int)swapAddress < 0;
        ctx.Z = swapAddress == 0;
        ctx.C = swapAddress < swapBase;
        ctx.V = ((int)((swapBase ^ swapAddress) & (swapOffset ^ swapAddress)) < 0);
        ctx.R0 = swapAddress;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
        ctx.R14 = 0x020A495D;
        Recomp.PushActiveCall(0x020A495C);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A495C)) {
            return;
        }
L7:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4940, 1, true);
        ctx.R5 = ctx.R5 + 0x00000001;
L8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4940, 1, true) + CPUTiming.FetchCycles(0x020A4960, 2, true);
        ctx.R0 = Word(ctx.R13);
        uint indexLeft = ctx.R5;
        uint indexRight = ctx.R0;
        uint indexResult = indexLeft - indexRight;
        ctx.N = (int)indexResult < 0;
        ctx.Z = indexResult == 0;
        ctx.C = indexLeft >= indexRight;
        ctx.V = ((int)((indexLeft ^ indexRight) & (indexLeft ^ indexResult)) < 0);
        // A signed less-than keeps the loop going while i is below half the count.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4936, true);
            goto L4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4960, 3, true);
        // After the loop the temporary's address is passed to FUN_020A414C.
        ctx.R0 = ctx.R13 + 0x08;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        ctx.R14 = 0x020A496B;
        Recomp.PushActiveCall(0x020A496A);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A496A)) {
            return;
        }
L9:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4960, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A496C, true);
L10:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4960, 1, true);
        // MOVS of zero also sets the flags, giving the success result 0.
        uint zero = 0x00000000;
        ctx.N = (int)zero < 0;
        ctx.Z = zero == 0;
        ctx.R0 = zero;
L11:
        Scheduler.Cycles += 0x00000001 + CPUTiming.FetchCycles(0x020A4960, 2, true);
        ctx.R13 = ctx.R13 + 0x14;
        uint popBase = ctx.R13;
        uint popAddress = popBase;
        // Restores R4-R7 and pops the saved return address into jt instead of writing it straight
        // to the program counter.
        ctx.R4 = Read32(popAddress); ctx.R5 = Read32(popAddress + 0x04); ctx.R6 = Read32(popAddress + 0x08); ctx.R7 = Read32(popAddress + 0x0C); uint jt = Read32(popAddress + 0x10);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 5, false);
        ctx.R13 = popBase + 0x14;
        Scheduler.Cycles += CPUTiming.JumpCycles(jt, (jt & 1) != 0);
        // The common case is a return to the caller captured at entry, which only needs the Thumb
        // bit applied.
        if ((jt & ~1u) == jumpTarget) goto L12;
        // A popped address that names one of this routine's own block starts continues inside it.
        switch (jt & ~1u) {
            case 0x020A4904: goto L0;
            case 0x020A490A: goto L1;
            case 0x020A4918: goto L3;
            case 0x020A4936: goto L4;
            case 0x020A495E: goto L8;
            case 0x020A496C: goto L10;
            case 0x020A496E: goto L11;
        }
        // The unsigned subtraction wraps addresses below the start, so the check only catches
        // targets inside the routine's range [0x020A48F2, 0x020A4980) that are not known block
        // starts.
        if ((jt & ~1u) - 0x020A48F2 < 0x8E) throw Recomp.JumpError("FUN_020A48F0", 0x020A4970, jt);
        // Any other target leaves through the dispatcher, which is told the caller's expected
        // return address.
        uint returnAddress = ctx.R14; Recomp.IndirectJump(ctx, jt); Recomp.TailJump(ctx, returnAddress, jumpTarget);
L12:
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((jt & 1) << 5), 0x000000FF);
    }
    }
}
