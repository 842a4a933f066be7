/*
 * Runs one ARM9 routine on a register context. The routine reads values from a table whose address
 * is the word at R0+16, and passes them through a fixed series of helper calls. After saving R4–R7
 * and R14 and opening a 28-byte local area, it handles the halfwords at table offsets 0 to 10 one
 * at a time. It then makes three passes over the four halfwords at table+12 (paired with the
 * halfwords at +20 and +28), walks the fourteen bytes at table+36, and finishes with FUN_020D093C.
 * Every helper call is wrapped in PushActiveCall/PopActiveCall and followed by an IsUnwinding
 * check. HasPendingResume lets a later run re-enter at any call return or branch target. Cycles
 * are charged to the scheduler block by block, with an event check at each loop head.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The input arrives in ctx.R0 and is kept in R5, which then goes back as R0 to most helper
        /// calls. R4–R7 and the entry R14 are stored on entry and read back before leaving. Control
        /// leaves in one of four ways: through the CPSR update at the end, by an early return while
        /// unwinding, through TailJump, or by throwing JumpError.
        /// </summary>
        public static void FUN_020B779C(LibRecomp.RecompContext ctx)
        {
            // NoteEntry gets this method's own start address, 34305948. The same number is the
            // block address given to NoteBlock and HandleEvents in the first block below.
            LibRecomp.ARM9.Recomp.NoteEntry(34305948u);
            // entryReturn is R14 as it was on entry, with bit 0 cleared. The epilogue clears bit 0
            // of the popped return address too and compares the two, so an entry R14 of 1001 and a
            // popped 1000 count as the same return.
            uint entryReturn = ctx.R14 & ~1u;

            // A resumed run jumps straight to its saved point, skipping the first cycle charge,
            // the register save and both drops of R13. The frame and registers must therefore
            // already be as they were when that point was left. The addresses are tried in
            // ascending order and the first TakePendingResume that returns true wins; if none
            // does, execution falls through to the normal start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each address tested here is the target label's name written in decimal: 34305966
                // is 0x020B77AE, matching the case list in the epilogue. Most of them are a call's
                // R14 value minus one, so resuming lands just after that call. The rest are branch
                // targets such as loop heads.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34305966u)) goto L_020B77AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34305974u)) goto L_020B77B6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34305982u)) goto L_020B77BE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34305996u)) goto L_020B77CC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306004u)) goto L_020B77D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306012u)) goto L_020B77DC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306024u)) goto L_020B77E8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306032u)) goto L_020B77F0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306042u)) goto L_020B77FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306050u)) goto L_020B7802;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306060u)) goto L_020B780C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306068u)) goto L_020B7814;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306084u)) goto L_020B7824;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306090u)) goto L_020B782A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306116u)) goto L_020B7844;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306122u)) goto L_020B784A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306130u)) goto L_020B7852;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306134u)) goto L_020B7856;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306142u)) goto L_020B785E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306144u)) goto L_020B7860;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306148u)) goto L_020B7864;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306160u)) goto L_020B7870;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306198u)) goto L_020B7896;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306206u)) goto L_020B789E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306214u)) goto L_020B78A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306216u)) goto L_020B78A8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306220u)) goto L_020B78AC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306264u)) goto L_020B78D8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306280u)) goto L_020B78E8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306298u)) goto L_020B78FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306306u)) goto L_020B7902;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306314u)) goto L_020B790A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306320u)) goto L_020B7910;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306328u)) goto L_020B7918;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306330u)) goto L_020B791A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306334u)) goto L_020B791E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306336u)) goto L_020B7920;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306348u)) goto L_020B792C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306356u)) goto L_020B7934;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306364u)) goto L_020B793C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306370u)) goto L_020B7942;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306378u)) goto L_020B794A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306382u)) goto L_020B794E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306390u)) goto L_020B7956;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306396u)) goto L_020B795C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306404u)) goto L_020B7964;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306426u)) goto L_020B797A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306428u)) goto L_020B797C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306436u)) goto L_020B7984;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306438u)) goto L_020B7986;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306446u)) goto L_020B798E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306454u)) goto L_020B7996;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306476u)) goto L_020B79AC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306478u)) goto L_020B79AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306486u)) goto L_020B79B6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306488u)) goto L_020B79B8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306496u)) goto L_020B79C0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34306508u)) goto L_020B79CC;
            }

            // The cycle charge comes before the block's work. FetchCycles takes an address and a
            // count, and a block that spans two such addresses, here 34305920 and 34305952, sums
            // two calls. A taken branch or a call adds JumpCycles for its target, while the
            // not-taken side of a branch adds its own FetchCycles instead.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305920u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34305952u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34305948u);
            // The event check runs after this block's cycles are added, so HandleEvents sees the
            // raised count. The same NoteBlock and check pair sits at every loop head, so each
            // iteration compares Cycles with NextEvent again.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34305948u);
            }

            // The five registers are stored in ascending order starting 20 bytes below the current
            // R13: R4 at the lowest address, R14 at saveBase+16. The epilogue reads them back from
            // the same offsets, and R13 itself is lowered only after the stores.
            uint stackPointer = ctx.R13;
            uint saveBase = stackPointer - 20u;
            NTRModern.ARM9.Memory.Write32(saveBase, ctx.R4);
            NTRModern.ARM9.Memory.Write32(saveBase + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(saveBase + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(saveBase + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(saveBase + 16u, ctx.R14);
            // SequentialSaving for the five stored words is subtracted, not added. The epilogue
            // makes the matching subtraction with false when the same five words are read back.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveBase, 5, true);
            // R13 first drops by 20 to cover the saved words, then by another 28 for locals. With
            // R13 = S on entry, the locals run from S-48 to S-21 and the saved words from S-20 to
            // S-1. The epilogue undoes these two steps in reverse order.
            ctx.R13 = stackPointer - 20u;
            ctx.R13 = ctx.R13 - 28u;
            // R5 holds the argument for the rest of the routine. R0 is overwritten by almost every
            // call, and the code re-reads R5+16 after many of them, so it relies on R5 keeping
            // this value across the calls.
            ctx.R5 = ctx.R0;
            // The word at R5+16 is the base of every table read in this method. It is loaded again
            // after calls instead of being kept in a register.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R0 = 4u;
            // R4 takes the halfword at table+4 through SignedHalfword, and the compare below
            // treats the result as a signed 32-bit value.
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);

            {
                // This block is a compare: the difference is discarded and only N, Z and V are
                // written, with C left as it was. V is set when the operands differ in sign and
                // the result's sign differs from the minuend.
                uint minuend = ctx.R4;
                uint subtrahend = 3u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }

            // Z or N != V means R4 <= 3 as signed values, and then R4 is kept; otherwise it
            // becomes 3. R4 therefore ends at most 3, and negative values pass through unchanged.
            // With 5: difference 2, Z false, N and V false, so R4 becomes 3. With -2: difference
            // -5, N true, V false, so -2 stays.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34305966u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305952u, 1, true);
                ctx.R4 = 3u;
            }

        L_020B77AE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305952u, 4, true);
            {
                // Adding zero copies R5 into R0 and writes C and V. The next block sets N and Z
                // from the immediate, so all four flags are touched before the call.
                uint rnVal = ctx.R5;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                // FUN_020D0918 always gets R5 in R0 in this method. R1 is 16 here, 18 and 19
                // further down, and later the loop counters 24–27 and 1–14.
                uint imm = 16u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            // R14 is the address of the label right after the call plus one. The resume check,
            // PushActiveCall and TryResumeAt all use the same address without the added one.
            ctx.R14 = 34305975u;
            // Every call in this method is wrapped the same way: PushActiveCall with its return
            // address before the call and PopActiveCall after it, with the pop done before the
            // unwinding check.
            LibRecomp.ARM9.Recomp.PushActiveCall(34305974u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If IsUnwinding is set after the call, TryResumeAt is given this call's return label.
            // If it returns false, the method returns at once and skips the epilogue, so R4–R7 are
            // not reloaded and R13 is not raised.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34305974u)) return;

        L_020B77B6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305952u, 4, true);
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low half of
            // R4: the clamped 3 stays 3, and 0x0001FFFE would become -2. The low 16 bits of the
            // shifted value are zero, so C always ends false here.
            ctx.R1 = ctx.R4 << 16;
            {
                uint extended = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = extended;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34305983u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34305982u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34305982u)) return;

        L_020B77BE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305952u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34305984u, 6, true);
            // R7 points 12 bytes into the local area, at its last 16 bytes. It stays in R7 across
            // the next three calls and is passed as R0 to FUN_02035AE4 and to FUN_020750A0.
            ctx.R7 = ctx.R13 + 12u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            // R6 = 0 is the index for the load below. It is used again at L_020B77DC, where the
            // same halfword at table+0 is read a second time.
            ctx.R6 = 0u;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R6);
            {
                // Adding zero copies R7 into R0 and sets all four flags from it, so FUN_02035AE4
                // receives the local buffer address in R0 and the halfword at table+0 in R1.
                uint rnVal = ctx.R7;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 34305997u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34305996u);
            Funcs.FUN_02035AE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34305996u)) return;

        L_020B77CC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305984u, 4, true);
            {
                uint rnVal = ctx.R5;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                uint imm = 15u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34306005u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306004u);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306004u)) return;

        L_020B77D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305984u, 4, true);
            // From here R4 no longer holds the clamped value. It keeps what FUN_020D0924 left in
            // R0, which is passed as R0 again to FUN_020CFEEC two calls later.
            ctx.R4 = ctx.R0;
            {
                uint rnVal = ctx.R7;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            // FUN_020750A0 is given only the buffer address in R0, and its result becomes R2 for
            // the next call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 34306013u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306012u);
            Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306012u)) return;

        L_020B77DC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34305984u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306016u, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            // R2 takes FUN_020750A0's result before R0 is reused. FUN_020CFEEC therefore receives
            // R0 = FUN_020D0924's result, R1 = the halfword at table+0 and R2 = FUN_020750A0's
            // result.
            ctx.R2 = ctx.R0;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R6);
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406124u, true);
            ctx.R14 = 34306025u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306024u);
            Funcs.FUN_020CFEEC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306024u)) return;

        L_020B77E8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306016u, 4, true);
            {
                uint rnVal = ctx.R5;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                // FUN_020D090C gets (R5, 17). The value it leaves in R0 goes to FUN_020D04F4
                // together with the halfword at table+6, which R1 first uses as the offset 6 and
                // then receives as the loaded value.
                uint imm = 17u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306033u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306032u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306032u)) return;

        L_020B77F0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306016u, 5, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            {
                uint imm = 6u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34306043u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306042u);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306042u)) return;

        L_020B77FA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306016u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306048u, 1, true);
            {
                uint rnVal = ctx.R5;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                uint imm = 18u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            // This repeats the FUN_020D0918 then FUN_020CFDA4 pairing from the start of the
            // routine: here with 18 and the halfword at table+8, and next with 19 and the adjusted
            // halfword at table+10.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306051u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306050u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306050u)) return;

        L_020B7802:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306048u, 5, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            {
                uint imm = 8u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34306061u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306060u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306060u)) return;

        L_020B780C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306048u, 4, true);
            {
                uint rnVal = ctx.R5;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                uint imm = 19u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306069u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306068u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306068u)) return;

        L_020B7814:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306048u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306080u, 2, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R1 = 10u;
            // The halfword at table+10 is incremented and then cut back to signed 16 bits by the
            // shift pair. For example, 5 becomes 6, -1 becomes 0, and 32767 becomes 0x8000, which
            // sign-extends to -32768.
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            {
                uint rnVal = ctx.R1;
                uint op2Val = 1u;
                uint result = rnVal + op2Val;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            ctx.R1 = ctx.R1 << 16;
            {
                uint extended = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = extended;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34306085u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306084u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306084u)) return;

        L_020B7824:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306080u, 3, true);
            // This sets up the first loop: R4 runs from 20 to 23, and R7 is fixed at 20 - 21, that
            // is -1 (0xFFFFFFFF), the value each entry is compared with.
            ctx.R4 = 20u;
            ctx.R7 = ctx.R4;
            ctx.R7 = ctx.R7 - 21u;

        L_020B782A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306080u, 9, true);
            // The loop head starts its own block, so both the backward branch and a resume reach
            // the NoteBlock and event check here.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34306090u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34306090u);
            }
            // The entry is read at table + 12 + 2*(R4 - 20): R4 = 20 reads table+12, 21 reads +14,
            // 22 reads +16 and 23 reads +18. The doubled index is added to the table base first,
            // and 12 is added by the load.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 20u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R0 = ctx.R0 << 1;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 12u;
            ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // Only Z is written by this compare, so the choice of path depends on nothing but
            // whether the entry equals -1.
            ctx.Z = ctx.R6 - ctx.R7 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306134u, true);
                goto L_020B7856;
            }

            // For an entry other than -1, the calls are: FUN_020D08F4 with (R5, R4), FUN_020D0680
            // with R1 = the entry, FUN_020D08F4 again, and FUN_020D0674 with R1 = 1. For -1,
            // L_020B7856 makes one FUN_020D08F4 call and then calls FUN_020D0674 with R1 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306080u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306112u, 2, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408692u, true);
            ctx.R14 = 34306117u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306116u);
            // In this iteration FUN_020D08F4 gets the loop counter 20–23 in R1. What it leaves in
            // R0 becomes FUN_020D0680's first argument.
            Funcs.FUN_020D08F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306116u)) return;

        L_020B7844:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306112u, 3, true);
            {
                // R1 is the entry loaded at the loop head, still in R6 because nothing since has
                // written R6. R0 is left as FUN_020D08F4 returned it.
                uint rnVal = ctx.R6;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408064u, true);
            ctx.R14 = 34306123u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306122u);
            Funcs.FUN_020D0680(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306122u)) return;

        L_020B784A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306112u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408692u, true);
            ctx.R14 = 34306131u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306130u);
            Funcs.FUN_020D08F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306130u)) return;

        L_020B7852:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306112u, 2, true);
            {
                // R1 = 1 marks this branch. The -1 branch reaches the same FUN_020D0674 call with
                // R1 = 0 from L_020B785E.
                uint imm = 1u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            // Both branches meet at L_020B7860, which only charges cycles and calls FUN_020D0674.
            // R1 (1 or 0) is the argument that tells the two paths apart there.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306144u, true);
            goto L_020B7860;

        L_020B7856:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306112u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408692u, true);
            ctx.R14 = 34306143u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306142u);
            Funcs.FUN_020D08F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306142u)) return;

        L_020B785E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306112u, 1, true);
            {
                // This is the -1 path's value for FUN_020D0674. It also falls straight into
                // L_020B7860 without a branch.
                uint imm = 0u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }

        L_020B7860:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306144u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408052u, true);
            ctx.R14 = 34306149u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306148u);
            Funcs.FUN_020D0674(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306148u)) return;

        L_020B7864:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306144u, 3, true);
            // R4 is incremented before the compare, so the loop goes on while the new R4 is at
            // most 23. After handling 23, R4 = 24 gives difference 1 with Z, N and V all false,
            // and control falls through.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint minuend = ctx.R4;
                uint subtrahend = 23u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306090u, true);
                goto L_020B782A;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306144u, 3, true);
            // This sets up the second loop: R4 runs from 24 to 27, and R7 is -1 again (24 - 25).
            ctx.R4 = 24u;
            ctx.R7 = ctx.R4;
            ctx.R7 = ctx.R7 - 25u;

        L_020B7870:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306144u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306176u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34306160u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34306160u);
            }
            // Subtracting 24 instead of 20 means this loop reads the same four halfwords, table+12
            // to +18, as the first loop. R1 is left pointing at table + 2*(R4 - 24) for the second
            // load below.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 24u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R0 = ctx.R0 << 1;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 12u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.Z = ctx.R0 - ctx.R7 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306206u, true);
                goto L_020B789E;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306176u, 4, true);
            ctx.R0 = 20u;
            // For an entry other than -1, the halfword 8 bytes further on, at table + 20 + 2*(R4 -
            // 24), goes into R6 and is range-checked.
            ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            {
                uint minuend = ctx.R6;
                uint subtrahend = 0u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            // After subtracting 0, V is always false, so N != V holds exactly when R6 is negative.
            // Any negative value takes the fallback at L_020B789E.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306206u, true);
                goto L_020B789E;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306176u, 2, true);
            {
                uint minuend = ctx.R6;
                uint subtrahend = 3u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            // Not Z with N == V means R6 > 3 as signed values, and that too goes to the fallback.
            // Only 0 to 3 reach the call below. With 4: difference 1, Z false, N = V = false, so
            // it branches away.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306206u, true);
                goto L_020B789E;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306176u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306199u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306198u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306198u)) return;

        L_020B7896:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306176u, 4, true);
            {
                // R1 becomes R6 + 1, cut to signed 16 bits. R6 is 0 to 3 here, so R1 is 1 to 4.
                // Example: entry 5 at table+12 and 2 at table+20 give R1 = 3 for FUN_020CFDA4.
                uint rnVal = ctx.R6;
                uint op2Val = 1u;
                uint result = rnVal + op2Val;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            ctx.R1 = ctx.R1 << 16;
            {
                uint extended = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = extended;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306216u, true);
            goto L_020B78A8;

        // This is the fallback for an entry of -1 or a second value outside 0..3: FUN_020D0918
        // with (R5, R4), then FUN_020CFDA4 with R1 = 0.
        L_020B789E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306176u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306208u, 3, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306215u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306214u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306214u)) return;

        L_020B78A6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306208u, 1, true);
            {
                uint imm = 0u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }

        L_020B78A8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306208u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34306221u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306220u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306220u)) return;

        L_020B78AC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306208u, 3, true);
            // The loop goes on while the new R4 is at most 27, so R4 takes 24 to 27 and leaves as
            // 28.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint minuend = ctx.R4;
                uint subtrahend = 27u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306160u, true);
                goto L_020B7870;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306208u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306240u, 12, true);
            // R4 starts the third loop at 28, and offsets from table + 2*R4 are placed in the
            // local area. After this block the slots hold [R13] = -44, [R13+4] = -28 and [R13+8] =
            // -28, and R7 = 28 - 64 + 35 = -1. These slots lie below the 16-byte region whose
            // address went to FUN_02035AE4 and FUN_020750A0.
            ctx.R4 = 28u;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 64u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R0 + 8u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 64u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R0 + 8u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 64u;
            ctx.R7 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 - 8u;
            ctx.R7 = ctx.R7 - 64u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R7 = ctx.R7 + 35u;

        L_020B78D8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306240u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306272u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34306264u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34306264u);
            }
            // R6 = table + 2*R4 and [R13] = -44, so the entry comes from table + 2*R4 - 44: R4 =
            // 28 gives table+12 and 31 gives table+18, the same four halfwords as before. R6 keeps
            // this base for the two further loads in the iteration.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R0 = ctx.R4 << 1;
            ctx.R6 = ctx.R1 + ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.Z = ctx.R0 - ctx.R7 == 0u;
            // An entry of -1 jumps to L_020B794E, which calls FUN_020D090C and then FUN_020D051C
            // with R1 = 0. Any other entry goes on to the value test.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306280u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306272u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306382u, true);
                goto L_020B794E;
            }

        L_020B78E8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306272u, 5, true);
            ctx.R0 = 35u;
            ctx.R0 = ~ctx.R0;
            // ~35 is -36, so this reads the halfword at table + 2*R4 - 36: table+20 for R4 = 28,
            // the same second array the previous loop range-checked. Its value selects one of
            // three paths: 2, 3 or anything else.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R0);
            // For value 2 the calls are: FUN_020D090C, FUN_020D04F4 with the third-array entry,
            // FUN_020D090C, FUN_020D051C with R1 = 1, FUN_020D090C, and FUN_020D04D0 with R1 = 3.
            ctx.Z = ctx.R0 - 2u == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306336u, true);
                goto L_020B7920;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306272u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306299u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306298u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306298u)) return;

        L_020B78FA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306272u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 1, true);
            // [R13+4] = -28, so R1 is the halfword at table + 2*R4 - 28: table+28 for R4 = 28, up
            // to table+34 for R4 = 31.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34306307u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306306u);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306306u)) return;

        L_020B7902:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306315u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306314u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306314u)) return;

        L_020B790A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 3, true);
            {
                uint imm = 1u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34306321u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306320u);
            Funcs.FUN_020D051C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306320u)) return;

        L_020B7910:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306329u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306328u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306328u)) return;

        L_020B7918:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 1, true);
            {
                // R1 = 3 goes to FUN_020D04D0 at L_020B791A. The value-3 path reaches the same
                // call with R1 = 4. In both, R0 is what FUN_020D090C returned.
                uint imm = 3u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }

        L_020B791A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 2, true);
            // L_020B791A is entered by fall-through from the value-2 path, by the jump from the
            // value-3 path and by resume, and it has its own NoteBlock and event check.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34306330u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34306330u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407632u, true);
            ctx.R14 = 34306335u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306334u);
            Funcs.FUN_020D04D0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306334u)) return;

        L_020B791E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306304u, 1, true);
            // After FUN_020D04D0, both the value-2 and value-3 paths skip the fallback calls and
            // go straight to the counter step at L_020B795C.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306396u, true);
            goto L_020B795C;

        L_020B7920:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306336u, 2, true);
            // R0 still holds the halfword from table + 2*R4 - 36, because the branch above only
            // added cycles. A value of 3 continues below, and any value other than 2 or 3 goes to
            // the fallback.
            ctx.Z = ctx.R0 - 3u == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306382u, true);
                goto L_020B794E;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306336u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306349u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306348u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306348u)) return;

        L_020B792C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306336u, 4, true);
            // [R13+8] also holds -28, so this reads the same table + 2*R4 - 28 halfword that the
            // value-2 path read through [R13+4].
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34306357u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306356u);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306356u)) return;

        L_020B7934:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306336u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306365u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306364u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306364u)) return;

        L_020B793C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306336u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306368u, 1, true);
            {
                uint imm = 1u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34306371u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306370u);
            Funcs.FUN_020D051C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306370u)) return;

        L_020B7942:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306368u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306379u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306378u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306378u)) return;

        L_020B794A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306368u, 2, true);
            {
                // R1 = 4 is the value-3 path's argument for FUN_020D04D0. The jump back reuses the
                // value-2 path's call site instead of a separate call.
                uint imm = 4u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306330u, true);
            goto L_020B791A;

        L_020B794E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306368u, 4, true);
            // This is the fallback for an entry of -1 or a second value other than 2 or 3:
            // FUN_020D090C with (R5, R4), then FUN_020D051C with R1 = 0 at L_020B7956.
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34306391u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306390u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306390u)) return;

        L_020B7956:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306368u, 3, true);
            {
                uint imm = 0u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0u;
                ctx.R1 = imm;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34306397u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306396u);
            Funcs.FUN_020D051C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306396u)) return;

        L_020B795C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306368u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306400u, 1, true);
            // The loop goes on while the new R4 is at most 31, so R4 takes 28, 29, 30 and 31.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint minuend = ctx.R4;
                uint subtrahend = 31u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306264u, true);
                goto L_020B78D8;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306400u, 1, true);
            // The fourth loop starts here: R4 runs from 1 to 7 and tests single bytes instead of
            // halfwords.
            ctx.R4 = 1u;

        L_020B7964:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306400u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34306404u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34306404u);
            }
            // The byte address is table + (R4 - 1) + 36, so R4 = 1 reads table+36 and R4 = 7 reads
            // table+42. R6 keeps R4 - 1 as the base of the value passed on later.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R6 = ctx.R4 - 1u;
            ctx.R0 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R0 + 36u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            // A zero byte takes the L_020B797C path, which adds 14 to R6. A nonzero byte skips
            // that add through L_020B797A. Both paths first call FUN_020D0918 with (R5, R4).
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306428u, true);
                goto L_020B797C;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306400u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306427u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306426u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306426u)) return;

        L_020B797A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306400u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306438u, true);
            goto L_020B7986;

        L_020B797C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306400u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306432u, 2, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306437u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306436u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306436u)) return;

        L_020B7984:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306432u, 1, true);
            {
                uint rnVal = ctx.R6;
                uint op2Val = 14u;
                // R6 becomes R4 - 1 + 14. For R4 = 3, a zero byte gives 16, while a nonzero byte
                // leaves 2. The value is then cut to signed 16 bits and passed to FUN_020CFDA4.
                uint result = rnVal + op2Val;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R6 = result;
            }

        L_020B7986:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306432u, 4, true);
            ctx.R1 = ctx.R6 << 16;
            {
                uint extended = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = extended;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34306447u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306446u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306446u)) return;

        L_020B798E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306432u, 3, true);
            // The new R4 is compared with 7, so the bytes for R4 = 1 to 7 are handled and the loop
            // leaves with R4 = 8.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint minuend = ctx.R4;
                uint subtrahend = 7u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306404u, true);
                goto L_020B7964;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306432u, 1, true);
            // The fifth loop runs the same byte test for R4 = 8 to 14, reading table+43 to
            // table+49. Together the two loops walk table+36 to +49 in order.
            ctx.R4 = 8u;

        L_020B7996:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306432u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34306464u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34306454u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34306454u);
            }
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R6 = ctx.R4 - 1u;
            ctx.R0 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R0 + 36u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306478u, true);
                goto L_020B79AE;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306464u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306477u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306476u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306476u)) return;

        L_020B79AC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306464u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306488u, true);
            goto L_020B79B8;

        L_020B79AE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306464u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint rnVal = ctx.R4;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34306487u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306486u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306486u)) return;

        L_020B79B6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306464u, 1, true);
            {
                // A zero byte gives R6 = R4 + 13, so R4 = 8 gives 21. A nonzero byte leaves 7.
                uint rnVal = ctx.R6;
                uint op2Val = 14u;
                uint result = rnVal + op2Val;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R6 = result;
            }

        L_020B79B8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306464u, 4, true);
            ctx.R1 = ctx.R6 << 16;
            {
                uint extended = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = extended;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34306497u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306496u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306496u)) return;

        L_020B79C0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306496u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            {
                uint minuend = ctx.R4;
                uint subtrahend = 14u;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.V = ((minuend ^ subtrahend) & (minuend ^ difference)) >> 31 != 0;
            }
            // The loop goes on while the new R4 is at most 14, and it leaves with R4 = 15.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34306454u, true);
                goto L_020B7996;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34306496u, 3, true);
            {
                // After the loops, FUN_020D093C is called with R0 = R5. R1 and R2 still hold
                // whatever the last calls left in them.
                uint rnVal = ctx.R5;
                uint op2Val = 0u;
                uint result = rnVal + op2Val;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < rnVal;
                ctx.V = ((rnVal ^ result) & (op2Val ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408764u, true);
            ctx.R14 = 34306509u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34306508u);
            Funcs.FUN_020D093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34306508u)) return;

        // This is the final block, reached either by falling through or by resuming after
        // FUN_020D093C.
        L_020B79CC:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34306496u, 2, true);
            // The frame is undone in reverse. R13 rises by 28 to the saved words, R4–R7 and the
            // return address are read from the offsets they were stored at, and R13 then rises by
            // 20. The popped return address is kept in _retAddr, not written to R14.
            ctx.R13 = ctx.R13 + 28u;
            uint _rp = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_rp);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_rp + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_rp + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_rp + 12u);
            uint _retAddr = NTRModern.ARM9.Memory.Read32(_rp + 16u);
            // This mirrors the prologue's subtraction for the five words, with false as the last
            // argument instead of true.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_rp, 5, false);
            ctx.R13 = _rp + 20u;
            // JumpCycles is charged for the popped address, with its flag taken from bit 0 of that
            // address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr, (_retAddr & 1u) != 0u);

            // A popped address equal to entryReturn, both with bit 0 cleared, goes straight to the
            // CPSR update. Any other value means the saved slot held something other than the R14
            // stored on entry, and control is redirected.
            if ((_retAddr & ~1u) != entryReturn)
            {
                uint _jumpAddr = _retAddr & ~1u;
                // A popped address that equals one of this method's branch targets continues at
                // that label, using the registers just reloaded. Only the addresses listed here
                // are accepted.
                switch (_jumpAddr)
                {
                    case 34305966u: goto L_020B77AE;
                    case 34306090u: goto L_020B782A;
                    case 34306134u: goto L_020B7856;
                    case 34306144u: goto L_020B7860;
                    case 34306160u: goto L_020B7870;
                    case 34306206u: goto L_020B789E;
                    case 34306216u: goto L_020B78A8;
                    case 34306264u: goto L_020B78D8;
                    case 34306280u: goto L_020B78E8;
                    case 34306330u: goto L_020B791A;
                    case 34306336u: goto L_020B7920;
                    case 34306382u: goto L_020B794E;
                    case 34306396u: goto L_020B795C;
                    case 34306404u: goto L_020B7964;
                    case 34306428u: goto L_020B797C;
                    case 34306438u: goto L_020B7986;
                    case 34306454u: goto L_020B7996;
                    case 34306478u: goto L_020B79AE;
                    case 34306488u: goto L_020B79B8;
                }

                // Any other address inside the method's range throws JumpError. The unsigned
                // subtraction turns the range test into one comparison: 34306000 gives 50, which
                // is under 562, so it throws. An address below 34305950 wraps to a huge value and
                // is passed on instead.
                if (_jumpAddr - 34305950u < 562u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B779C", 34306510u, _retAddr);
                // R14 is read before IndirectJump runs. TailJump then gets that value together
                // with the entryReturn this method was entered with.
                uint _indirectTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _indirectTarget, entryReturn);
            }

            // CPSR bit 5 is the Thumb state bit. It is rebuilt from bit 0 of the return address, so
            // the instruction set after return follows the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_retAddr & 1u) << 5), 0xFF);
        }
    }
}
