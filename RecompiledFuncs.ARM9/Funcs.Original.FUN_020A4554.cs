/*
 * Emulates the Thumb routine at 0x020A4554, which fills an 8-byte record at R0 with the word
 * 0x0A000020 at offset 0 and R1 at offset 4. When R1 is zero, it calls FUN_0200DFC8 with three
 * literal-pool addresses and 0x9D. If bit 27 of the record's first word is set, it increments the
 * word at offset 4 of the object R1 points to, and it returns the record address in R0. R4 and LR
 * are kept in an 8-byte stack frame, and labels after the call and at the epilogue let a pending
 * resume re-enter mid-function.
 */
namespace RecompiledFuncs.ARM9;

/// <summary>
/// ARM9 code at 0x020A4554.
///
/// Control flow: branch_return — one or more paths leave this function via an indirect branch (tail-call).
/// </summary>
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Thumb function at 0x020A4554.
        /// </summary>
        public static void FUN_020A4554(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A4554u);
            // The caller's return address without the Thumb bit, compared with the popped target
            // in the epilogue loop.
            uint saveReturnLr = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A456Eu)) goto blk_0x020A456E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4580u)) goto blk_0x020A4580;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4540u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4560u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A4554u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A4554u); }
            uint spSave3833292u = ctx.R13;
            uint spNew38 = spSave3833292u - 8u;
            NTRModern.ARM9.Memory.Write32(spNew38, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spNew38 + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spNew38, 2, true);
            ctx.R13 = spSave3833292u - 0x00000008u;
            // R4 holds the record pointer for the whole body and is returned in R0 at the end.
            ctx.R4 = ctx.R0;
            // The constant is charged as a word read from the literal pool at 0x020A4584.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A4584u);
            ctx.R0 = 0x0A000020u;
            // Both stores happen before R1 is tested, so a zero R1 is still recorded at offset 4.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // Comparing with 0 sets Z exactly when R1 is zero; C is always set, since every
            // unsigned value is >= 0, and V is always clear.
            ctx.Z = (ctx.R1 - 0x00000000u) == 0;
            ctx.C = ctx.R1 >= 0x00000000u;
            ctx.V = (int)((ctx.R1 ^ 0x00000000u) & (ctx.R1 ^ (ctx.R1 - 0x00000000u))) < 0;
            // A nonzero R1 goes straight to 0x020A456E; only a zero R1 sets R0..R3 and makes the
            // call.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A456Eu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4560u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A4588u);
                ctx.R0 = 0x02108FD0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A458Cu);
                ctx.R1 = 0x02108F6Cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A4590u);
                ctx.R2 = 0x02108B4Du;
                uint r3Imm = 0x0000009Du;
                ctx.N = (int)r3Imm < 0;
                ctx.Z = r3Imm == 0u;
                ctx.R3 = r3Imm;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200DFC8u, true);
                ctx.R14 = 0x020A456Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A456Eu);
                Funcs.FUN_0200DFC8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A456Eu)) return;
            }
            blk_0x020A456E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4560u, 5, true);
            ctx.R0 = 0x00000002u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 2 << 26 = 0x08000000, which is bit 27. While the stored 0x0A000020 is still in
            // place, 0x0A000020 & 0x08000000 is nonzero, so the increment branch runs.
            ctx.R0 = ctx.R0 << 26;
            uint testResult = ctx.R0 & ctx.R1;
            ctx.Z = testResult == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4580u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4560u, 4, true);
                // The pointer is re-read from offset 4 of the record, and the word at offset 4 of
                // the object it points to goes up by one, for example from 3 to 4.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R0 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 4u, ctx.R0);
            }
            // Both are declared before the label so they are definitely assigned when reached
            // after the loop and at returnToCaller.
            uint retTarget3614;
            uint retMask150164;
            blk_0x020A4580:
            do {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4580u, 2, true) + 1;
                uint r0Src = ctx.R4;
                uint r0Imm = 0u;
                uint r0Sum = r0Src + r0Imm;
                ctx.N = (int)r0Sum < 0;
                ctx.Z = r0Sum == 0u;
                ctx.C = r0Sum < r0Src;
                ctx.V = (int)((r0Src ^ r0Sum) & (r0Imm ^ r0Sum)) < 0;
                // R0 = R4 makes the record address the return value.
                ctx.R0 = r0Sum;
                uint spSave4172916u = ctx.R13;
                uint spNew41 = spSave4172916u;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spNew41);
                retTarget3614 = NTRModern.ARM9.Memory.Read32(spNew41 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spNew41, 2, false);
                ctx.R13 = spSave4172916u + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(retTarget3614, (retTarget3614 & 1u) != 0u);
                // Indirect return: only continue to the caller if control targets its saved LR.
                if ((retTarget3614 & ~1U) == saveReturnLr) goto returnToCaller;
                retMask150164 = retTarget3614 & ~1U;
                // A target of 0x020A456E jumps back to the bit test, and 0x020A4580 repeats the
                // pop, which then reads the next 8 bytes of stack.
                if (retMask150164 == 0x020A456Eu) goto blk_0x020A456E;
            } while (retMask150164 == 0x020A4580u);
            // Remaining targets in 0x020A4556..0x020A4593 (62 addresses) raise JumpError; lower
            // addresses wrap under unsigned subtraction and skip the check.
            if ((retTarget3614 & ~1U) - 0x020A4556u < 62u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A4554", 0x020A4582u, retTarget3614);
            // LR is captured before IndirectJump and handed to TailJump along with the caller's
            // saved return address.
            uint retSave205920 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, retTarget3614);
            LibRecomp.ARM9.Recomp.TailJump(ctx, retSave205920, saveReturnLr);
            // The Thumb state bit is set from bit 0 of the popped address before returning.
            returnToCaller:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (retTarget3614 & 1u) << 5, 0xFF);
        }
    }
}
