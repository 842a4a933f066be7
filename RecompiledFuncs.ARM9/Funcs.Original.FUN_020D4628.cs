/*
 * Runs an ARM9 Thumb routine against the register context, making two passes (R4 = 0, then 1) that
 * each choose a pointer in R7, obtain an object through calls, store it in a per-pass word of the
 * argument structure, call two entries of the object's function table and then fill a 12-byte
 * per-pass slot. Pass 0 gets a halfword key through FUN_020D4560 and the 16-byte entries at
 * 0x20e65f0, then searches five 28-byte records at 0x219ef64 for that key; when none matches it
 * picks one by a scoring rule and rewrites it. Pass 1 uses the fixed address 0x21135a4 instead.
 * Each block charges cycles to the scheduler and may run pending events, and after each call a
 * stack unwind either ends the method or resumes it at the matching label. Guest state lives in
 * memory: R4–R7 and LR are pushed, 44 bytes of locals hold call arguments and saved values, and
 * the exit pops them and then returns, continues at an inner label or hands off to another
 * function.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// On entry ctx.R0 holds the address of the structure the passes write into, R13 is the
        /// guest stack pointer and R14 the caller's return address, with bit 0 marking Thumb state.
        /// </summary>
        public static void FUN_020D4628(LibRecomp.RecompContext ctx) {
            // 34424360 is 0x20D4628 in decimal, the entry address this method stands for.
            LibRecomp.ARM9.Recomp.NoteEntry(34424360u);
            // The caller's return address with the Thumb bit cleared; the exit compares the popped
            // LR against it to decide whether to return from C# or keep jumping.
            uint return_override = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // picks the label to restart at, which skips the prologue; each address is either the
            // start of a label block or the return point of a call below.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4630)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4638)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4642)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4652)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4666)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4668)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D467C)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4698)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46A2)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46A8)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46C0)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46D0)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46DA)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46E0)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46EE)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D46F8)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4708)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4710)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4716)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4744)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4746)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D475A)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4774)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D4786)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D47A4)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D47B6)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D47BE)) goto L26;
            }
            // Charges fetch cycles for this block, records the block, and runs scheduled events
            // once the cycle count reaches NextEvent; later blocks repeat this pattern, so events
            // are serviced only at block starts.
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4620, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20d4628);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20d4628);
            }
            // Pushes R4–R7 and LR as five words below SP, with the lowest register at the lowest
            // address as a Thumb PUSH does, then subtracts the SequentialSaving amount for the
            // five sequential writes.
            uint SP = ctx.R13;
            uint stackBase = SP - 20;
            NTRModern.ARM9.Memory.Write32(stackBase, ctx.R4);
            NTRModern.ARM9.Memory.Write32(stackBase + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(stackBase + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(stackBase + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(stackBase + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stackBase, 5, true);
            ctx.R13 = SP - 20;
            // Reserves 44 bytes of locals: SP+0..20 hold stack arguments for FUN_0202B1A4 and
            // FUN_0202B240, SP+24 the argument pointer, SP+28 the chosen record index, SP+32 the
            // address argument+48, SP+36 the constant 0x7FFF and SP+40 a value passed by address
            // to FUN_020290D4.
            ctx.R13 = ctx.R13 - 44;
            // Keeps the argument pointer here because R0 is overwritten by calls; it is reloaded
            // from SP+24 in several later blocks.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
            // R4 is the pass counter; the test at L25 runs the body for R4 = 0 and R4 = 1.
            ctx.R4 = 0;
            // Start of each pass; the pass loop and the exit switch both come back here.
            L0:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4620, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20d4630);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20d4630);
            }
            {
                // Compares R4 with 0; only Z is read afterwards.
                uint left = ctx.R4;
                uint right = 0;
                uint result = left - right;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // Pass 0 goes on to the key search at L1. Later passes set R7 to the fixed address
            // 0x21135a4 and go straight to L16, so the record table is neither searched nor
            // changed.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4638, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4620, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47c4);
                ctx.R7 = 0x21135a4;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4708, true);
                goto L16;
            }
            L1:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4620, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4640, 1, true);
            // Reloads the argument pointer and passes the word at argument+32 as R1 to
            // FUN_020D4560; the R0 it returns indexes the table at L2.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            {
                // Adding zero copies R0 to R1 while setting flags as a flag-setting move would; C
                // and V always come out false here.
                uint left = ctx.R0;
                uint right = 0;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 32);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4560, true);
            // R14 gets the return address with bit 0 set to mark Thumb state, while the
            // active-call record uses the even address; both refer to L2.
            ctx.R14 = 0x20d4643;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D4642);
            Funcs.FUN_020D4560(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the stack is unwinding, the method stops unless the unwind resumes here at L2;
            // each later call repeats this check with its own return point.
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d4642)))
                return;
            L2:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4640, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47c8);
            // Scales the FUN_020D4560 result by 16 to index 16-byte entries at 0x20e65f0 and takes
            // the halfword at offset 4 as the key in R7. A result of 3, for example, reads the
            // halfword at 0x20e6620 + 4 = 0x20e6624.
            ctx.R1 = 0x20e65f0;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 4);
            // Sets up the search: R1 is the record index, R5 the base of the five 28-byte records
            // at 0x219ef64 and R2 the stride; control enters at the bound check in L5, so index 0
            // is tested first.
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47cc);
            ctx.R5 = 0x219ef64;
            ctx.R2 = 28;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4668, true);
            goto L5;
            L3:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4640, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20d4652);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20d4652);
            }
            // R0 = base + index*28 and R3 = that record's first halfword; index 2 gives 0x219ef64
            // + 56 = 0x219ef9c.
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R2 * ctx.R3;
            ctx.R0 = ctx.R5 + ctx.R3;
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R3);
            ctx.Z = ctx.R7 - ctx.R3 == 0;
            // A mismatch continues at L4 to advance the index; a match ends the search in the else
            // branch.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4666, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4640, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4660, 3, true);
                // On a match the halfword at record+2 is reset to 0 and R7 becomes record+4; the
                // record's key is left as it is.
                ctx.R1 = 0;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                {
                    uint left = ctx.R0;
                    uint right = 4;
                    uint result = left + right;
                    ctx.C = result < left;
                    ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                    ctx.R7 = result;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4708, true);
                goto L16;
            }
            L4:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4660, 1, true);
            ctx.R1 = ctx.R1 + 1;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4660, 2, true);
            {
                uint left = ctx.R1;
                uint right = 5;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // Signed index < 5 test (N != V); indices 0 to 4 are searched, so the first record
            // whose key matches wins.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4652, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4660, 8, true);
            // No record matched. R1 = 0xFFFFFFFF (-1 signed) is the starting best score, R0 and
            // R12 = 0xFFFFFFFF >> 17 = 0x7FFF is the score given to records keyed 0xFFFF, R6 =
            // 0xFFFFFFFF >> 16 = 0xFFFF is that key, SP+28 starts at 0xFFFFFFFF as the best index
            // and R2 is the loop index.
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R1 >> 17;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R1);
            ctx.R2 = 0;
            ctx.R12 = ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R6 = ctx.R1 >> 16;
            L6:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4660, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4680, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20d467c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20d467c);
            }
            // R3 = address of record R2 (0x219ef64 + R2*28) and R0 = its key, which is compared
            // with 0xFFFF to choose how the record is scored.
            ctx.R0 = 28;
            ctx.R5 = ctx.R2;
            ctx.R5 = ctx.R0 * ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47cc);
            ctx.R0 = 0x219ef64;
            ctx.R3 = ctx.R0 + ctx.R5;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R5);
            ctx.Z = ctx.R0 - ctx.R6 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4698, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4680, 3, true);
                // A record keyed 0xFFFF scores 0x7FFF: it becomes the best only if the current
                // best score in R1 is below 0x7FFF (signed), and its halfword at +2 is not
                // incremented.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
                {
                    uint left = ctx.R1;
                    uint right = ctx.R0;
                    uint result = left - right;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d46a8, true);
                    goto L9;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4680, 3, true);
                // Records this index as the new best and raises the best score to 0x7FFF from R12.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R2);
                ctx.R1 = ctx.R12;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d46a8, true);
                goto L9;
            }
            L7:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4680, 3, true);
            // Other records score by their halfword at +2, and only a strictly larger score
            // replaces the best, so on a tie the lower index stays. Example: a score of 3, then a
            // record keyed 0xFFFF, then a score of 10 leave best index 1 with score 0x7FFF, since
            // 10 does not exceed 0x7FFF.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + 2);
            {
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d46a2, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4680, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46a0, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R2);
                ctx.R1 = ctx.R0;
            }
            L8:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46a0, 3, true);
            // Each record not keyed 0xFFFF has its +2 halfword incremented during the scan,
            // whether or not it became the best; the 16-bit store wraps 0xFFFF to 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + 2);
            ctx.R0 = ctx.R0 + 1;
            NTRModern.ARM9.Memory.Write16(ctx.R3 + 2, (ushort)ctx.R0);
            L9:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46a0, 3, true);
            // Moves on to the next record while the signed index is below 5.
            ctx.R2 = ctx.R2 + 1;
            {
                uint left = ctx.R2;
                uint right = 5;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d467c, true);
                goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46a0, 9, true);
            // Record 0 always becomes the best, since either of its possible scores (0x7FFF, or a
            // halfword from 0 to 0xFFFF) beats the starting -1, so SP+28 holds an index from 0 to
            // 4 here. R5 becomes that record's address; index 4, for example, gives 0x219ef64 +
            // 112 = 0x219efd4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28);
            ctx.R1 = 28;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47d0);
            ctx.R6 = 0x219eff4;
            ctx.R1 = ctx.R0 * ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47cc);
            ctx.R2 = 0x219ef64;
            // FUN_0202E088 is called with R0 = 0x219eff4, and L10 tests its result.
            ctx.R0 = ctx.R6;
            {
                uint left = ctx.R2;
                uint right = ctx.R1;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R5 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202e088, true);
            ctx.R14 = 0x20d46c1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D46C0);
            Funcs.FUN_0202E088(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d46c0)))
                return;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46c0, 2, true);
            // A zero result leads to FUN_0202D894 with R0 = 0x219eff4, R1 = the word at 0x219efe4
            // + 12 = 0x219eff0 and R2 = 0; a nonzero result goes straight to L11.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d46d0, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46c0, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47d4);
                ctx.R1 = 0x219efe4;
                {
                    uint left = ctx.R6;
                    uint right = 0;
                    uint result = left + right;
                    ctx.C = result < left;
                    ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                    ctx.R0 = result;
                }
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12);
                // N and Z are left as a flag-setting move of 0 into R2 would leave them.
                ctx.N = false;
                ctx.Z = true;
                ctx.R2 = 0;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202d894, true);
                ctx.R14 = 0x20d46d1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D46D0);
                Funcs.FUN_0202D894(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d46d0)))
                    return;
            }
            L11:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46c0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47d0);
            // Calls FUN_0202E128 with R0 = 0x219eff4 and R1 = R7, then FUN_0202E0AC with the same
            // R0; L13 uses the result of the second call.
            ctx.R6 = 0x219eff4;
            ctx.R1 = ctx.R7;
            {
                uint left = ctx.R6;
                uint right = 0;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202e128, true);
            ctx.R14 = 0x20d46db;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D46DA);
            Funcs.FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d46da)))
                return;
            L12:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46c0, 3, true);
            {
                uint left = ctx.R6;
                uint right = 0;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202e0ac, true);
            ctx.R14 = 0x20d46e1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D46E0);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d46e0)))
                return;
            L13:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46e0, 6, true);
            // R6 = that result minus R7, then capped: unless it is signed-less than the word at
            // 0x2112a48 + 28, that word replaces it. The same address is loaded into both R0 and
            // R1, so one copy is compared and the other assigned.
            ctx.R6 = ctx.R0 - ctx.R7;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47d8);
            ctx.R0 = 0x2112a48;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 28);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 28);
            {
                uint left = ctx.R6;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d46ee, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46e0, 1, true);
                ctx.R6 = ctx.R1;
            }
            L14:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46e0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47d0);
            ctx.R0 = 0x219eff4;
            // FUN_0202E19C gets R0 = 0x219eff4, R1 = record+4 and R2 = R6 - 1.
            ctx.R1 = ctx.R5 + 4;
            {
                uint left = ctx.R6;
                uint right = 1;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                ctx.R2 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202e19c, true);
            ctx.R14 = 0x20d46f9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D46F8);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d46f8)))
                return;
            L15:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d46e0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4700, 4, true);
            // Clears bit 0 of R6 to make it even (7 becomes 6), zeroes the halfwords at
            // record+R6+2 and record+2, then writes the low 16 bits of R7 as the record's first
            // halfword, where later searches compare the key.
            ctx.R0 = 1;
            ctx.R6 = ctx.R6 & ~ctx.R0;
            ctx.R1 = 0;
            ctx.R0 = ctx.R5 + ctx.R6;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 2, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R7);
            {
                // R7 becomes record+4, so the match path and this path both reach L16 with R7
                // pointing just past the record's first word.
                uint left = ctx.R5;
                uint right = 4;
                uint result = left + right;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R7 = result;
            }
            L16:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4700, 4, true);
            // R0 = ~0x7F = 0xFFFFFF80 is the argument to FUN_02026998; FUN_02026E04 then gets that
            // call's result in R0 unchanged.
            ctx.R0 = 0x7F;
            {
                uint result = ~ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x20d4711;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D4710);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d4710)))
                return;
            L17:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4700, 3, true);
            {
                // R5 keeps the FUN_02026998 result, which decides at L18 whether FUN_0202B1A4
                // runs.
                uint left = ctx.R0;
                uint right = 0;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R5 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026e04, true);
            ctx.R14 = 0x20d4717;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D4716);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d4716)))
                return;
            L18:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4700, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4720, 1, true);
            // Stores 0x80 and 1 into the first two words at the address FUN_02026E04 returned in
            // R0.
            ctx.R1 = 0x80;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            // A zero R5 skips FUN_0202B1A4 and reaches L20 with R5 still 0.
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4746, true);
                goto L20;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4720, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4740, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47dc);
            // Stack arguments for FUN_0202B1A4 are SP+0 = R7, SP+4 = the word at 0x227ad78 + 68,
            // SP+8 = 0x10, SP+12 and SP+16 = 0 and SP+20 = 3; the register arguments are R0 = R5,
            // R1 = 0x2121584, R2 = 0 and R3 = 3.
            ctx.R0 = 0x227ad78;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 68);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47e0);
            ctx.R1 = 0x2121584;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0x10;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = 0x3;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            {
                uint left = ctx.R5;
                uint right = 0;
                uint result = left + right;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = false;
            ctx.R3 = 0x3;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202b1a4, true);
            ctx.R14 = 0x20d4745;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D4744);
            Funcs.FUN_0202B1A4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d4744)))
                return;
            L19:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4740, 1, true);
            // The FUN_0202B1A4 result replaces R5 as the object used from L20 on.
            ctx.R5 = ctx.R0;
            L20:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4740, 10, true);
            // Stores the object in the per-pass word at argument+24+R4*4 (argument+24 on pass 0,
            // argument+28 on pass 1); R6 keeps argument+R4*4 so later blocks reload the object
            // from R6+24.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            ctx.R1 = ctx.R4 << 2;
            ctx.R6 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 24, ctx.R5);
            {
                uint left = ctx.R5;
                uint right = 0;
                uint result = left + right;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
            }
            // Calls the function whose address is the word at offset 20 of the table that the
            // object's first word points to, with R0 = object and R1 = R2 = 3.
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 0x3;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 20);
            ctx.N = false;
            ctx.Z = false;
            ctx.R2 = 0x3;
            {
                // The target's bit 0 sets whether the jump is costed as Thumb, and LookupFunc
                // resolves the address to a C# method; no active-call record is pushed for this
                // indirect call, but the unwind check after it still resumes at L21.
                uint target = ctx.R3;
                ctx.R14 = 0x20d475b;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x20d475b;
                LibRecomp.ARM9.Recomp.LookupFunc(target)(ctx);
            }
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d475a)))
                return;
            L21:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4740, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4760, 10, true);
            // R5 = R4*12 selects the pass's 12-byte slot in the array at argument+48; SP+32 first
            // receives the argument pointer and then argument+48, and only the second value is
            // read later.
            ctx.R0 = 0xC;
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R0 * ctx.R5;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = ctx.R0 + 48;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 24);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
            // Second indirect call, to the entry at offset 36 of the object's table, with R0 =
            // object and R1 = argument+48+R4*12 (argument+48 on pass 0, argument+60 on pass 1).
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            {
                uint left = ctx.R1;
                uint right = ctx.R5;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 36);
            {
                uint target = ctx.R2;
                ctx.R14 = 0x20d4775;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x20d4775;
                LibRecomp.ARM9.Recomp.LookupFunc(target)(ctx);
            }
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d4774)))
                return;
            L22:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4760, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4780, 3, true);
            // FUN_0202B240 gets SP+0 = R7 and SP+4 = 3 on the stack, with R0 = object, R1 =
            // 0x2121584, R2 = 0 and R3 = 3.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 0x3;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 24);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47e0);
            ctx.R1 = 0x2121584;
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = false;
            ctx.R3 = 0x3;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x202b240, true);
            ctx.R14 = 0x20d4787;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D4786);
            Funcs.FUN_0202B240(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d4786)))
                return;
            L23:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d4780, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47a0, 2, true);
            // Builds the value at SP+40 from the object's halfword at +40 as 0x80000 - ((halfword
            // >> 1) << 12); a halfword of 64 gives 0x80000 - 0x20000 = 0x60000. R2 and R3 carry
            // 0x2112a94 and 0x2112a74 into the next call.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 24);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47e4);
            ctx.R2 = 0x2112a94;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 40);
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20d47e8);
            ctx.R3 = 0x2112a74;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            ctx.R1 = ctx.R0 << 12;
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 18;
            ctx.R0 = ctx.R0 - ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40, ctx.R0);
            // FUN_020290D4 receives R0 = the pass's 12-byte slot and R1 = the address SP+40;
            // unlike the other direct calls, its jump is costed for ARM state.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
            ctx.R1 = ctx.R13 + 40;
            {
                uint left = ctx.R0;
                uint right = ctx.R5;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20290d4, false);
            ctx.R14 = 0x20d47a5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D47A4);
            Funcs.FUN_020290D4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20d47a4)))
                return;
            L24:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47a0, 2, true);
            // On pass 1 only, after FUN_020290D4 has run, the word at argument+48+12+4 =
            // argument+64 is increased by 0xE << 12 = 0xE000.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d47b6, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47a0, 7, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
                ctx.R2 = ctx.R0 + ctx.R5;
                ctx.R0 = 0xE;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 52);
                ctx.R0 = ctx.R0 << 12;
                ctx.R0 = ctx.R1 + ctx.R0;
                NTRModern.ARM9.Memory.Write32(ctx.R2 + 52, ctx.R0);
            }
            L25:
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47a0, 3, true);
            // Signed R4 < 2 loops back to L0; once R4 reaches 2 the method leaves through L26.
            ctx.R4 = ctx.R4 + 1;
            {
                uint left = ctx.R4;
                uint right = 0x2;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d47be, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47a0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x20d4630, true);
                goto L0;
            }
            L26:
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47a0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20d47c0, 1, true);
                // Releases the 44 bytes of locals, pops R4–R7 and the saved LR, and restores SP to
                // its value at entry.
                ctx.R13 = ctx.R13 + 44;
                uint frame = ctx.R13;
                uint popBase = frame;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 12);
                uint LR = NTRModern.ARM9.Memory.Read32(popBase + 16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = frame + 20;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(LR, (LR & 1) != 0);
                // Popping the same address the method was entered with ends it natively. CPSR bit
                // 5 (Thumb) is set from bit 0 of the popped return address.
                if ((LR & 0xFFFFFFFE) == return_override) {
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((LR & 1) << 5), 0xFF);
                    break;
                }
                // A popped address that is a label inside this method continues there, as if the
                // routine had branched within itself.
                switch (LR & 0xFFFFFFFE) {
                    case 0x20d4630: {
                        goto L0;
                    }
                    case 0x20d4638: {
                        goto L1;
                    }
                    case 0x20d4652: {
                        goto L3;
                    }
                    case 0x20d4666: {
                        goto L4;
                    }
                    case 0x20d4668: {
                        goto L5;
                    }
                    case 0x20d467c: {
                        goto L6;
                    }
                    case 0x20d4698: {
                        goto L7;
                    }
                    case 0x20d46a2: {
                        goto L8;
                    }
                    case 0x20d46a8: {
                        goto L9;
                    }
                    case 0x20d46d0: {
                        goto L11;
                    }
                    case 0x20d46ee: {
                        goto L14;
                    }
                    case 0x20d4708: {
                        goto L16;
                    }
                    case 0x20d4746: {
                        goto L20;
                    }
                    case 0x20d475a: {
                        goto L21;
                    }
                    case 0x20d4774: {
                        goto L22;
                    }
                    case 0x20d47b6: {
                        goto L25;
                    }
                    case 0x20d47be: {
                        goto L26;
                    }
                }
                // An address from 0x20d462a to 0x20d47eb that is not a listed label cannot be
                // continued and raises JumpError; any other address goes to IndirectJump, after
                // which TailJump runs with the R14 held before that jump and the entry return
                // address.
                if ((LR & 0xFFFFFFFE) - 0x20d462a < 450) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D4628", 0x20d47c0, LR);
                }
                uint savedReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, LR);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, return_override);
            } while (false);
            return;
        }
    }
}
