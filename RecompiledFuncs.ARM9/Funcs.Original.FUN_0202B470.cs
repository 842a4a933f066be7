/*
 * Runs a guest ARM9 Thumb routine on the register context ctx, keeping guest registers, stack
 * memory and the cycle count in step. The object at R0 supplies two table pointers (words at +164
 * and +172), a count table (word at +168) and several word settings. A nested loop walks outer and
 * inner counts read from bytes 1 and 0 of the +168 table. Each inner step calls FUN_0202B620 four
 * times and FUN_0202B228 up to three times on one 64-byte slot of the +164 table. A last loop then
 * calls FUN_0202B638 once per 16-byte slot, up to the count word at +152. Labels mark block
 * starts, so execution can re-enter mid-routine through the pending-resume checks at the top or
 * after each call.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes all arguments and returns results through ctx, with R0 as the object base. On
            /// the normal path R3-R7 are restored from the stack before leaving, and the return
            /// target is the pushed R14.
            /// </summary>
            public static void FUN_0202B470(RecompContext ctx)
            {
                // Entry is recorded at the routine's address before any resume handling, so it is
                // noted even when a resume jumps into the middle.
                Recomp.NoteEntry(0x202B470);
                {
                    // Entry LR with its Thumb bit cleared; the return address popped at the end is
                    // compared against it to tell a plain return from a jump elsewhere.
                    uint _origLR = ctx.R14 & ~(uint)1;
                    // With a resume pending, each TakePendingResume test claims one block address,
                    // and the first match jumps straight into that block with ctx and the stack as
                    // they were left, skipping the prologue. With no match the routine runs from
                    // the start.
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(0x202B492)) goto PendingResumeent_0202B492;
                        if (Recomp.TakePendingResume(0x202B4BC)) goto PendingResumeent_0202B4BC;
                        if (Recomp.TakePendingResume(0x202B4C2)) goto PendingResumeent_0202B4C2;
                        if (Recomp.TakePendingResume(0x202B4FA)) goto PendingResumeent_0202B4FA;
                        if (Recomp.TakePendingResume(0x202B50E)) goto PendingResumeent_0202B50E;
                        if (Recomp.TakePendingResume(0x202B526)) goto PendingResumeent_0202B526;
                        if (Recomp.TakePendingResume(0x202B542)) goto PendingResumeent_0202B542;
                        if (Recomp.TakePendingResume(0x202B55C)) goto PendingResumeent_0202B55C;
                        if (Recomp.TakePendingResume(0x202B576)) goto PendingResumeent_0202B576;
                        if (Recomp.TakePendingResume(0x202B58E)) goto PendingResumeent_0202B58E;
                        if (Recomp.TakePendingResume(0x202B59E)) goto PendingResumeent_0202B59E;
                        if (Recomp.TakePendingResume(0x202B5AA)) goto PendingResumeent_0202B5AA;
                        if (Recomp.TakePendingResume(0x202B5C8)) goto PendingResumeent_0202B5C8;
                        if (Recomp.TakePendingResume(0x202B5D8)) goto PendingResumeent_0202B5D8;
                        if (Recomp.TakePendingResume(0x202B5E2)) goto PendingResumeent_0202B5E2;
                        if (Recomp.TakePendingResume(0x202B5EC)) goto PendingResumeent_0202B5EC;
                        if (Recomp.TakePendingResume(0x202B5F6)) goto PendingResumeent_0202B5F6;
                        if (Recomp.TakePendingResume(0x202B5FE)) goto PendingResumeent_0202B5FE;
                        if (Recomp.TakePendingResume(0x202B610)) goto PendingResumeent_0202B610;
                        if (Recomp.TakePendingResume(0x202B612)) goto PendingResumeent_0202B612;
                    }
                    // Each block's fetch cost is charged before it runs. Events are handled only
                    // at block starts, once Cycles reaches NextEvent, so event timing is
                    // block-granular.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B460, 8, true) + CPUTiming.FetchCycles(0x202B480, 9, true);
                    Recomp.NoteBlock(ctx, 0x202B470);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202B470);
                    // Pushes R3-R7 and R14 as six words below SP, lowest register at the lowest
                    // address. The pop at the end reads them back in the same order.
                    uint stackPtr = ctx.R13;
                    uint pushAddr = ((uint)(stackPtr - 24));
                    Memory.Write32(pushAddr, ctx.R3);
                    Memory.Write32(((uint)(pushAddr + 4)), ctx.R4);
                    Memory.Write32(((uint)(pushAddr + 8)), ctx.R5);
                    Memory.Write32(((uint)(pushAddr + 12)), ctx.R6);
                    Memory.Write32(((uint)(pushAddr + 16)), ctx.R7);
                    Memory.Write32(((uint)(pushAddr + 20)), ctx.R14);
                    // Six sequential stores cost less than six separate charges, and
                    // SequentialSaving credits the difference back.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 6, true);
                    ctx.R13 = ((uint)(stackPtr - 24));
                    // Reserves 40 bytes. sp+0 and sp+4 carry stack arguments to the callees, and
                    // sp+8 to sp+36 hold loop state: sp+8 and sp+20 are running sums, sp+12 a
                    // product, sp+16 and sp+24 the inner and outer counters, sp+28 a sum carried
                    // across outer passes, sp+32 the +168 pointer and sp+36 the +160 word.
                    ctx.R13 = ((uint)(ctx.R13 - 40));
                    // R6 keeps the object base for the whole routine, and every field read goes
                    // through it.
                    ctx.R6 = ctx.R0;
                    ctx.R0 = ((uint)(ctx.R0 + 168));
                    ctx.R0 = Loads.Word(ctx.R0);
                    // The +168 pointer is kept at sp+32 because it is reread at each outer pass to
                    // fetch the inner count.
                    Memory.Write32(((uint)(ctx.R13 + 32)), ctx.R0);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 172));
                    // R4 walks the +172 table four bytes per inner step. Byte 0 of each entry is a
                    // multiplier, bytes 1 and 2 select the FUN_0202B228 sections, and bits 0 and 1
                    // of byte 3 select extra adds.
                    ctx.R4 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 164));
                    // R5 walks the +164 table 64 bytes per inner step.
                    ctx.R5 = Loads.Word(ctx.R0);
                    ctx.R0 = 0;
                    // sp+28 starts at 0 and is replaced by R7 at the end of each outer pass.
                    Memory.Write32(((uint)(ctx.R13 + 28)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 32)));
                    // Byte 1 of the +168 table is the outer count. It goes through the shared test
                    // at 0x202B5EC, which stores it to sp+24 and skips every pass when it is 0.
                    ctx.R0 = Memory.Read8(((uint)(ctx.R0 + 1)));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5EC, true);
                    goto PendingResumeent_0202B5EC;
                PendingResumeent_0202B492:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B480, 7, true) + CPUTiming.FetchCycles(0x202B4A0, 6, true);
                    Recomp.NoteBlock(ctx, 0x202B492);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202B492);
                    // Each outer pass starts by resetting the inner running sum sp+20 to 0.
                    ctx.R0 = 0;
                    Memory.Write32(((uint)(ctx.R13 + 20)), ctx.R0);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 160));
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 28)));
                    // R7 = sp+28 + the +160 word, cut to a signed 16-bit value by the shift pair.
                    // For example, 0x0001FFFF << 16 gives 0xFFFF0000, and an arithmetic >> 16
                    // gives 0xFFFFFFFF (-1).
                    ctx.R0 = ((uint)(ctx.R0 + ctx.R1));
                    ctx.R0 = ((uint)((int)ctx.R0 << (int)16));
                    ctx.R7 = ((uint)((int)ctx.R0 >> (int)16));
                    // Bit 1 of byte 3 of the current +172 entry decides whether the +136 word is
                    // added as well. Z comes from the AND, as a TST would set it.
                    ctx.R1 = Memory.Read8(((uint)(ctx.R4 + 3)));
                    ctx.R0 = 2;
                    {
                        uint maskTest = ((uint)(ctx.R0 & ctx.R1));
                        ctx.Z = maskTest == 0;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B4BC, true);
                        goto PendingResumeent_0202B4BC;
                    }
                    // The fall-through fetch cost is charged only once the branch is known not to
                    // be taken.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B4A0, 8, true);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 136));
                    ctx.R0 = Loads.Word(ctx.R0);
                    // The +136 word is sign-extended from 16 bits before the add, and the sum is
                    // cut to 16 bits again.
                    ctx.R0 = ((uint)((int)ctx.R0 << (int)16));
                    ctx.R0 = ((uint)((int)ctx.R0 >> (int)16));
                    ctx.R0 = ((uint)(ctx.R7 + ctx.R0));
                    ctx.R0 = ((uint)((int)ctx.R0 << (int)16));
                    ctx.R7 = ((uint)((int)ctx.R0 >> (int)16));
                PendingResumeent_0202B4BC:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B4A0, 2, true) + CPUTiming.FetchCycles(0x202B4C0, 1, true);
                    // Byte 0 of the +168 table is the inner count, and it is reread for every
                    // outer pass. Control falls into the counter test shared with the inner loop's
                    // back edge.
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 32)));
                    ctx.R0 = Memory.Read8(ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5D8, true);
                    goto PendingResumeent_0202B5D8;
                PendingResumeent_0202B4C2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B4C0, 15, true) + CPUTiming.FetchCycles(0x202B4E0, 3, true);
                    Recomp.NoteBlock(ctx, 0x202B4C2);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202B4C2);
                    // Start of an inner step.
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 160));
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R1 = Memory.Read8(ctx.R4);
                    // sp+36 keeps the +160 word for later calls. sp+12 gets that word times byte 0
                    // of the current entry, kept to 32 bits; for example, 24 * 3 = 72.
                    Memory.Write32(((uint)(ctx.R13 + 36)), ctx.R0);
                    uint product = ((uint)(ctx.R0 * ctx.R1));
                    ctx.R1 = product;
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 156));
                    Memory.Write32(((uint)(ctx.R13 + 12)), ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 20)));
                    // sp+8 = sp+20 + the +156 word, cut to signed 16 bits. At 0x202B5C8 it becomes
                    // the next step's sp+20.
                    ctx.R0 = ((uint)(ctx.R0 + ctx.R1));
                    ctx.R0 = ((uint)((int)ctx.R0 << (int)16));
                    ctx.R0 = ((uint)((int)ctx.R0 >> (int)16));
                    Memory.Write32(((uint)(ctx.R13 + 8)), ctx.R0);
                    ctx.R1 = Memory.Read8(((uint)(ctx.R4 + 3)));
                    // Shifting byte 3 left by 31 keeps only bit 0. Z set means the bit is clear,
                    // and the +132 add is skipped.
                    uint lowBitShifted = ((uint)(ctx.R1 << 31));
                    ctx.Z = lowBitShifted == 0;
                    ctx.R1 = lowBitShifted;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B4FA, true);
                        goto PendingResumeent_0202B4FA;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B4E0, 10, true);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 132));
                    ctx.R0 = Loads.Word(ctx.R0);
                    // The +132 word is sign-extended and added to sp+8, and the sum is cut back to
                    // 16 bits.
                    ctx.R0 = ((uint)((int)ctx.R0 << (int)16));
                    ctx.R1 = ((uint)((int)ctx.R0 >> (int)16));
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 8)));
                    ctx.R0 = ((uint)(ctx.R0 + ctx.R1));
                    ctx.R0 = ((uint)((int)ctx.R0 << (int)16));
                    ctx.R0 = ((uint)((int)ctx.R0 >> (int)16));
                    Memory.Write32(((uint)(ctx.R13 + 8)), ctx.R0);
                PendingResumeent_0202B4FA:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B4E0, 3, true) + CPUTiming.FetchCycles(0x202B500, 7, true);
                    // First of four FUN_0202B620 calls, on consecutive 16-byte parts of the slot
                    // (R5, +16, +32, +48). Each call passes sp+0 (either sp+28 or R7) and sp+4 = 0
                    // on the stack. R2 is sp+12 or sp+12 + sp+36, R3 is sp+20 or sp+8, and R1 is 0
                    // or the +156 word.
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 28)));
                    ctx.R2 = Loads.Word(((uint)(ctx.R13 + 12)));
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 0;
                    Memory.Write32(((uint)(ctx.R13 + 4)), ctx.R0);
                    ctx.R3 = Loads.Word(((uint)(ctx.R13 + 20)));
                    // Adding 0 copies R5 to R0 with flags set. C and V always come out false here.
                    uint addBase1 = ((uint)(ctx.R5));
                    uint addOperand1 = ((uint)(0));
                    uint addSum1 = ((uint)(addBase1 + addOperand1));
                    ctx.C = addSum1 < addBase1;
                    ctx.V = (((int)(addBase1 ^ addSum1)) & ((int)(addOperand1 ^ addSum1))) < 0;
                    ctx.R0 = addSum1;
                    // R1 = 0 as a flag-setting move, so N is cleared and Z is set.
                    uint zero1 = ((uint)(0));
                    ctx.N = (int)zero1 < 0;
                    ctx.Z = zero1 == 0;
                    ctx.R1 = zero1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B620, true);
                    // R14 gets the return point with bit 0 set for Thumb state. PushActiveCall and
                    // PopActiveCall bracket the call so an unwind can tell where it came from.
                    ctx.R14 = 0x202B50F;
                    Recomp.PushActiveCall(0x202B50E);
                    Funcs.FUN_0202B620(ctx);
                    Recomp.PopActiveCall();
                    // If the callee started an unwind, TryResumeAt decides whether it stops here.
                    // If it does not, the routine returns at once and the unwind goes on to its
                    // caller.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B50E)) return;
                PendingResumeent_0202B50E:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B500, 9, true) + CPUTiming.FetchCycles(0x202B520, 3, true);
                    // Second call: sp+0 = R7 instead of sp+28, R0 = R5+16, and R2 widened to sp+12
                    // + sp+36, with R3 still sp+20.
                    Memory.Write32(ctx.R13, ctx.R7);
                    ctx.R0 = 0;
                    Memory.Write32(((uint)(ctx.R13 + 4)), ctx.R0);
                    ctx.R0 = ctx.R5;
                    ctx.R3 = Loads.Word(((uint)(ctx.R13 + 12)));
                    ctx.R2 = Loads.Word(((uint)(ctx.R13 + 36)));
                    ctx.R0 = ((uint)(ctx.R0 + 16));
                    // R2 = sp+12 + sp+36, with C and V taken from this add.
                    uint addBase2 = ((uint)(ctx.R3));
                    uint addOperand2 = ((uint)(ctx.R2));
                    uint addSum2 = ((uint)(addBase2 + addOperand2));
                    ctx.C = addSum2 < addBase2;
                    ctx.V = (((int)(addBase2 ^ addSum2)) & ((int)(addOperand2 ^ addSum2))) < 0;
                    ctx.R2 = addSum2;
                    ctx.R3 = Loads.Word(((uint)(ctx.R13 + 20)));
                    uint zero2 = ((uint)(0));
                    ctx.N = (int)zero2 < 0;
                    ctx.Z = zero2 == 0;
                    ctx.R1 = zero2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B620, true);
                    ctx.R14 = 0x202B527;
                    Recomp.PushActiveCall(0x202B526);
                    Funcs.FUN_0202B620(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B526)) return;
                PendingResumeent_0202B526:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B520, 13, true) + CPUTiming.FetchCycles(0x202B540, 1, true);
                    // Third call: R0 = R5+32, R1 is the +156 word, R2 is the wider sum again, and
                    // R3 switches to sp+8.
                    ctx.R1 = ctx.R6;
                    Memory.Write32(ctx.R13, ctx.R7);
                    ctx.R0 = 0;
                    Memory.Write32(((uint)(ctx.R13 + 4)), ctx.R0);
                    ctx.R1 = ((uint)(ctx.R1 + 156));
                    ctx.R0 = ctx.R5;
                    ctx.R3 = Loads.Word(((uint)(ctx.R13 + 12)));
                    ctx.R2 = Loads.Word(((uint)(ctx.R13 + 36)));
                    ctx.R1 = Loads.Word(ctx.R1);
                    ctx.R2 = ((uint)(ctx.R3 + ctx.R2));
                    ctx.R3 = Loads.Word(((uint)(ctx.R13 + 8)));
                    // Unlike the first two calls, R0 = R5 + 32 here sets all four flags from the
                    // sum.
                    uint addBase3 = ((uint)(ctx.R0));
                    uint addOperand3 = ((uint)(32));
                    uint addSum3 = ((uint)(addBase3 + addOperand3));
                    ctx.N = (int)addSum3 < 0;
                    ctx.Z = addSum3 == 0;
                    ctx.C = addSum3 < addBase3;
                    ctx.V = (((int)(addBase3 ^ addSum3)) & ((int)(addOperand3 ^ addSum3))) < 0;
                    ctx.R0 = addSum3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B620, true);
                    ctx.R14 = 0x202B543;
                    Recomp.PushActiveCall(0x202B542);
                    Funcs.FUN_0202B620(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B542)) return;
                PendingResumeent_0202B542:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B540, 13, true);
                    // Fourth call: R0 = R5+48, sp+0 goes back to sp+28, R2 = sp+12, R3 = sp+8, and
                    // R1 is still the +156 word.
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 28)));
                    ctx.R1 = ctx.R6;
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 0;
                    Memory.Write32(((uint)(ctx.R13 + 4)), ctx.R0);
                    ctx.R1 = ((uint)(ctx.R1 + 156));
                    ctx.R0 = ctx.R5;
                    ctx.R1 = Loads.Word(ctx.R1);
                    ctx.R2 = Loads.Word(((uint)(ctx.R13 + 12)));
                    ctx.R3 = Loads.Word(((uint)(ctx.R13 + 8)));
                    uint addBase4 = ((uint)(ctx.R0));
                    uint addOperand4 = ((uint)(48));
                    uint addSum4 = ((uint)(addBase4 + addOperand4));
                    ctx.N = (int)addSum4 < 0;
                    ctx.Z = addSum4 == 0;
                    ctx.C = addSum4 < addBase4;
                    ctx.V = (((int)(addBase4 ^ addSum4)) & ((int)(addOperand4 ^ addSum4))) < 0;
                    ctx.R0 = addSum4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B620, true);
                    ctx.R14 = 0x202B55D;
                    Recomp.PushActiveCall(0x202B55C);
                    Funcs.FUN_0202B620(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B55C)) return;
                PendingResumeent_0202B55C:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B540, 2, true) + CPUTiming.FetchCycles(0x202B560, 1, true);
                    // When byte 1 of the current entry is nonzero, the words at R5 and R5+48 are
                    // swapped and FUN_0202B228 is called on (R5+16, R5+32). The four first words
                    // of the slot then each drop by 1.
                    ctx.R0 = Memory.Read8(((uint)(ctx.R4 + 1)));
                    uint firstFlag = ((uint)(ctx.R0));
                    ctx.Z = firstFlag == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B58E, true);
                        goto PendingResumeent_0202B58E;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B560, 10, true);
                    // Both words are loaded before either is stored, so neither value is lost in
                    // the swap.
                    ctx.R1 = Loads.Word(ctx.R5);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 48)));
                    Memory.Write32(ctx.R5, ctx.R0);
                    Memory.Write32(((uint)(ctx.R5 + 48)), ctx.R1);
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R5;
                    ctx.R0 = ((uint)(ctx.R0 + 16));
                    uint addBase5 = ((uint)(ctx.R1));
                    uint addOperand5 = ((uint)(32));
                    uint addSum5 = ((uint)(addBase5 + addOperand5));
                    ctx.N = (int)addSum5 < 0;
                    ctx.Z = addSum5 == 0;
                    ctx.C = addSum5 < addBase5;
                    ctx.V = (((int)(addBase5 ^ addSum5)) & ((int)(addOperand5 ^ addSum5))) < 0;
                    ctx.R1 = addSum5;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B228, true);
                    ctx.R14 = 0x202B577;
                    Recomp.PushActiveCall(0x202B576);
                    Funcs.FUN_0202B228(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B576)) return;
                PendingResumeent_0202B576:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B560, 5, true) + CPUTiming.FetchCycles(0x202B580, 7, true);
                    ctx.R0 = Loads.Word(ctx.R5);
                    // These decrements wrap: a word of 0 becomes 0xFFFFFFFF.
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(ctx.R5, ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 16)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 16)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 32)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 32)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 48)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 48)), ctx.R0);
                PendingResumeent_0202B58E:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B580, 3, true);
                    // When byte 2 of the entry is 0, this whole section is skipped. Any nonzero
                    // value calls FUN_0202B228 on (R5+4, R5+20) and then on (R5+52, R5+36).
                    ctx.R0 = Memory.Read8(((uint)(ctx.R4 + 2)));
                    uint secondFlag = ((uint)(ctx.R0));
                    ctx.Z = secondFlag == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5C8, true);
                        goto PendingResumeent_0202B5C8;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B580, 5, true);
                    ctx.R1 = ctx.R5;
                    ctx.R0 = ((uint)(ctx.R5 + 4));
                    uint addBase6 = ((uint)(ctx.R1));
                    uint addOperand6 = ((uint)(20));
                    uint addSum6 = ((uint)(addBase6 + addOperand6));
                    ctx.N = (int)addSum6 < 0;
                    ctx.Z = addSum6 == 0;
                    ctx.C = addSum6 < addBase6;
                    ctx.V = (((int)(addBase6 ^ addSum6)) & ((int)(addOperand6 ^ addSum6))) < 0;
                    ctx.R1 = addSum6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B228, true);
                    ctx.R14 = 0x202B59F;
                    Recomp.PushActiveCall(0x202B59E);
                    Funcs.FUN_0202B228(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B59E)) return;
                PendingResumeent_0202B59E:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B580, 1, true) + CPUTiming.FetchCycles(0x202B5A0, 5, true);
                    // Second pair: R0 = R5+52, R1 = R5+36, passed in the reverse order of the
                    // first pair's offsets.
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R5;
                    ctx.R0 = ((uint)(ctx.R0 + 52));
                    uint addBase7 = ((uint)(ctx.R1));
                    uint addOperand7 = ((uint)(36));
                    uint addSum7 = ((uint)(addBase7 + addOperand7));
                    ctx.N = (int)addSum7 < 0;
                    ctx.Z = addSum7 == 0;
                    ctx.C = addSum7 < addBase7;
                    ctx.V = (((int)(addBase7 ^ addSum7)) & ((int)(addOperand7 ^ addSum7))) < 0;
                    ctx.R1 = addSum7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B228, true);
                    ctx.R14 = 0x202B5AB;
                    Recomp.PushActiveCall(0x202B5AA);
                    Funcs.FUN_0202B228(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B5AA)) return;
                PendingResumeent_0202B5AA:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5A0, 3, true);
                    // The decrements of the words at +4, +20, +36 and +52 run only when byte 2 is
                    // neither 0 nor 2. For example, 1 runs them and 2 does not.
                    ctx.R0 = Memory.Read8(((uint)(ctx.R4 + 2)));
                    uint secondFlagMinusTwo = ((uint)(ctx.R0 - 2));
                    ctx.Z = secondFlagMinusTwo == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5C8, true);
                        goto PendingResumeent_0202B5C8;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5A0, 8, true) + CPUTiming.FetchCycles(0x202B5C0, 4, true);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 4)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 4)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 20)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 20)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 36)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 36)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R5 + 52)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    Memory.Write32(((uint)(ctx.R5 + 52)), ctx.R0);
                PendingResumeent_0202B5C8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5C0, 8, true);
                    // End of an inner step: sp+8 becomes the next step's sp+20, and R5 and R4 move
                    // to the next 64-byte slot and 4-byte entry.
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 8)));
                    ctx.R5 = ((uint)(ctx.R5 + 64));
                    Memory.Write32(((uint)(ctx.R13 + 20)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 16)));
                    ctx.R4 = ((uint)(ctx.R4 + 4));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    // The count is cut to 8 bits after the decrement. Zero is tested before a step
                    // runs, so a count of 3 gives three steps (3, 2, 1, then 0 stops).
                    ctx.R0 = ((uint)(ctx.R0 << 24));
                    ctx.R0 = ((uint)(ctx.R0 >> 24));
                PendingResumeent_0202B5D8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5C0, 4, true);
                    // Shared inner test. The count lives at sp+16 across the step's calls rather
                    // than in a register.
                    Memory.Write32(((uint)(ctx.R13 + 16)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 16)));
                    uint innerLeft = ((uint)(ctx.R0));
                    ctx.Z = innerLeft == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5E2, true);
                        goto PendingResumeent_0202B5E2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5E0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B4C2, true);
                    goto PendingResumeent_0202B4C2;
                PendingResumeent_0202B5E2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5E0, 5, true);
                    // End of an outer pass: sp+28 takes R7, so the next pass starts from this
                    // pass's R7. The outer count is decremented and cut to 8 bits like the inner
                    // one.
                    Memory.Write32(((uint)(ctx.R13 + 28)), ctx.R7);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 24)));
                    ctx.R0 = ((uint)(ctx.R0 - 1));
                    ctx.R0 = ((uint)(ctx.R0 << 24));
                    ctx.R0 = ((uint)(ctx.R0 >> 24));
                PendingResumeent_0202B5EC:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5E0, 4, true);
                    // Shared outer test, also reached straight from the prologue with the first
                    // count.
                    Memory.Write32(((uint)(ctx.R13 + 24)), ctx.R0);
                    ctx.R0 = Loads.Word(((uint)(ctx.R13 + 24)));
                    uint outerLeft = ((uint)(ctx.R0));
                    ctx.Z = outerLeft == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5F6, true);
                        goto PendingResumeent_0202B5F6;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5E0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B492, true);
                    goto PendingResumeent_0202B492;
                PendingResumeent_0202B5F6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5E0, 4, true);
                    // Final loop setup: R4 is the index starting at 0. R5 = 12 and R7 = 5 are set
                    // once and copied into R1 and R2 for each call.
                    ctx.R4 = 0;
                    ctx.R5 = 12;
                    ctx.R7 = 5;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B612, true);
                    goto PendingResumeent_0202B612;
                PendingResumeent_0202B5FE:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B5E0, 1, true) + CPUTiming.FetchCycles(0x202B600, 8, true);
                    Recomp.NoteBlock(ctx, 0x202B5FE);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202B5FE);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ((uint)(ctx.R0 + 164));
                    ctx.R1 = Loads.Word(ctx.R0);
                    // R0 = the +164 word + index * 16; for example, index 2 gives base + 32.
                    ctx.R0 = ((uint)(ctx.R4 << 4));
                    ctx.R0 = ((uint)(ctx.R1 + ctx.R0));
                    ctx.R1 = ctx.R5;
                    // R2 gets R7 through a flag-setting add of 0.
                    uint addBase8 = ((uint)(ctx.R7));
                    uint addOperand8 = ((uint)(0));
                    uint addSum8 = ((uint)(addBase8 + addOperand8));
                    ctx.N = (int)addSum8 < 0;
                    ctx.Z = addSum8 == 0;
                    ctx.C = addSum8 < addBase8;
                    ctx.V = (((int)(addBase8 ^ addSum8)) & ((int)(addOperand8 ^ addSum8))) < 0;
                    ctx.R2 = addSum8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202B638, true);
                    ctx.R14 = 0x202B611;
                    Recomp.PushActiveCall(0x202B610);
                    Funcs.FUN_0202B638(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202B610)) return;
                PendingResumeent_0202B610:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B600, 1, true);
                    // Next index; the comparison below runs again before each call.
                    ctx.R4 = ((uint)(ctx.R4 + 1));
                PendingResumeent_0202B612:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202B600, 5, true);
                    ctx.R0 = ctx.R6;
                    // The limit is the +152 word, compared as a signed value.
                    ctx.R0 = ((uint)(ctx.R0 + 152));
                    ctx.R0 = Loads.Word(ctx.R0);
                    uint index = ((uint)(ctx.R4));
                    uint limit = ((uint)(ctx.R0));
                    uint difference = ((uint)(index - limit));
                    ctx.N = (int)difference < 0;
                    ctx.Z = difference == 0;
                    // Example: index 0 and limit 3 give difference 0xFFFFFFFD, with N set and V
                    // clear, so BLT loops. Limit 0 gives N clear and ends the loop. A negative
                    // limit such as 0xFFFFFFFF gives difference 1, so no calls run.
                    ctx.C = index >= limit;
                    ctx.V = (((int)(index ^ limit)) & ((int)(index ^ difference))) < 0;
                    // BLT: branch if (N != V)
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B5FE, true);
                        goto PendingResumeent_0202B5FE;
                    }
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x202B600, 2, true);
                    // Frees the 40-byte local area before the pop, so SP points at the saved R3.
                    ctx.R13 = ((uint)(ctx.R13 + 40));
                    // pop {r3,r4,r5,r6,r7,r14} + bx
                    uint popStack = ctx.R13;
                    uint popAddr = popStack;
                    ctx.R3 = Memory.Read32(popAddr);
                    ctx.R4 = Memory.Read32(((uint)(popAddr + 4)));
                    ctx.R5 = Memory.Read32(((uint)(popAddr + 8)));
                    ctx.R6 = Memory.Read32(((uint)(popAddr + 12)));
                    ctx.R7 = Memory.Read32(((uint)(popAddr + 16)));
                    // The popped R14 is the return target. SP ends 24 bytes higher, back at its
                    // value on entry.
                    uint returnAddr = Memory.Read32(((uint)(popAddr + 20)));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                    ctx.R13 = ((uint)(popStack + 24));
                    // The jump cost depends on the Thumb bit of the target.
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                    // Usual case: the target equals the entry LR, so control leaves through the
                    // end label.
                    if ((returnAddr & ~(uint)1) == _origLR) goto returnent_0202B470;
                    {
                        // Any other target is matched against the listed block addresses and, on a
                        // match, re-enters this routine there.
                        uint target = ((uint)(returnAddr & ~(uint)1));
                        if (target <= (uint)(0x202B5C8)) {
                        if (target <= (uint)(0x202B4C2)) {
                        switch (target) {
                        case (uint)(0x202B492): goto PendingResumeent_0202B492;
                        case (uint)(0x202B4BC): goto PendingResumeent_0202B4BC;
                        case (uint)(0x202B4C2): goto PendingResumeent_0202B4C2;
                        }
                        }
                        else {
                        switch (target) {
                        case (uint)(0x202B4FA): goto PendingResumeent_0202B4FA;
                        case (uint)(0x202B58E): goto PendingResumeent_0202B58E;
                        case (uint)(0x202B5C8): goto PendingResumeent_0202B5C8;
                        }
                        }
                        }
                        else {
                        if (target <= (uint)(0x202B5EC)) {
                        switch (target) {
                        case (uint)(0x202B5D8): goto PendingResumeent_0202B5D8;
                        case (uint)(0x202B5E2): goto PendingResumeent_0202B5E2;
                        case (uint)(0x202B5EC): goto PendingResumeent_0202B5EC;
                        }
                        }
                        else {
                        switch (target) {
                        case (uint)(0x202B5F6): goto PendingResumeent_0202B5F6;
                        case (uint)(0x202B5FE): goto PendingResumeent_0202B5FE;
                        }
                        if (target == (uint)(0x202B612)) goto PendingResumeent_0202B612;
                        }
                        }
                        // 0x202B472 + 0x1AE = 0x202B620. Any other address from 0x202B472 to
                        // 0x202B61F therefore throws JumpError, while targets outside that range
                        // go to IndirectJump.
                        if (((returnAddr & ~(uint)1) - (uint)(0x202B472)) < (uint)(0x1AE)) throw Recomp.JumpError("FUN_0202B470", 0x202B61E, returnAddr);
                        uint savedLR = ((uint)(ctx.R14));
                        Recomp.IndirectJump(ctx, returnAddr);
                        {
                            // TailJump receives the R14 value from before the indirect jump
                            // together with the entry LR.
                            Recomp.TailJump(ctx, savedLR, _origLR);
                        }
                    }
                returnent_0202B470:
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((returnAddr & (uint)1) << (int)(5)), 0xFF);
                }
            }
        }
    }
}
