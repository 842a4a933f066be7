/*
 * Saves R3–R7 and the link register, reserves a 16-byte buffer at SP, and passes it with the first
 * argument to FUN_02035AE4. The byte at offset 2 of the buffer goes to FUN_02075BB8. If the third
 * argument is nonzero, that result is stored as a word at the address the third argument holds.
 * The result then selects a word from the table at 0x02105E08, which FUN_02075B6C receives with
 * the first, second and fourth arguments. Calls are bracketed for resumption, and cycles are
 * charged to the shared scheduler.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02075CCC(RecompContext ctx)
        {
            NoteEntry(0x02075CCC);
            uint RET = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02075CE0)) goto L0;
                if (TakePendingResume(0x02075CE8)) goto L1;
                if (TakePendingResume(0x02075CEE)) goto L2;
                if (TakePendingResume(0x02075CFE)) goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CC0, 10, true);
            NoteBlock(ctx, 0x02075CCC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02075CCC);
            uint sp = ctx.R13;
            // Six words are stored as a push, with R14 at frame+20, matching the six reloads in
            // the epilogue.
            uint frame = sp - 24u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 24u;
            ctx.R13 = ctx.R13 - 16u;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R5;
            // R4 keeps the third argument for the optional store, and R7 keeps the fourth for
            // FUN_02075B6C.
            ctx.R4 = ctx.R2;
            ctx.R7 = ctx.R3 + 0u;
            ctx.N = (int)ctx.R7 < 0;
            ctx.Z = ctx.R7 == 0u;
            ctx.C = ctx.R7 < ctx.R3;
            ctx.V = (int)((ctx.R3 ^ ctx.R7) & (0u ^ ctx.R7)) < 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 0x02075CE1u;
            PushActiveCall(0x02075CE0);
            Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            // An unwind that cannot resume at this call site ends the routine early.
            if (IsUnwinding && !TryResumeAt(0x02075CE0)) return;
        L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CE0, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036664u, true);
            ctx.R14 = 0x02075CE9u;
            PushActiveCall(0x02075CE8);
            Funcs.FUN_02075BB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075CE8)) return;
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CE0, 2, true);
            // A zero third argument skips the store. Otherwise the unscaled FUN_02075BB8 result,
            // for example 3, is written as a word to that address.
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075CEEu, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CE0, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            }
        L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CE0, 8, true);
            // The result times 4 is a byte offset, so a result of 3 reads the word at 0x02105E14.
            ctx.R1 = ctx.R0 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075D04u);
            ctx.R0 = 0x02105E08u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R6;
            ctx.R3 = ctx.R7 + 0u;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0u;
            ctx.C = ctx.R3 < ctx.R7;
            ctx.V = (int)((ctx.R7 ^ ctx.R3) & (0u ^ ctx.R3)) < 0;
            // 34036588 is 0x02075B6C, the callee's address, written in decimal.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036588u, true);
            ctx.R14 = 0x02075CFFu;
            PushActiveCall(0x02075CFE);
            Funcs.FUN_02075B6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075CFE)) return;
        L3:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CE0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075D00, 1, true);
            ctx.R13 = ctx.R13 + 16u;
            uint frameTop = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(frameTop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(frameTop + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(frameTop + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(frameTop + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(frameTop + 16u);
            uint returnAddress = NTRModern.ARM9.Memory.Read32(frameTop + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameTop, 6, false);
            ctx.R13 = frameTop + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            if ((returnAddress & ~1u) != RET)
            {
                // A popped address of 0x02075CEE, the label reached when the store is skipped,
                // re-enters at L2 and repeats the table lookup and call instead of raising an
                // error.
                if ((returnAddress & ~1u) == 0x02075CEEu) goto L2;
                // Other targets from 0x02075CCE to 0x02075D07 lie inside this routine and raise
                // JumpError; addresses outside that span go through IndirectJump and TailJump.
                if ((returnAddress & ~1u) - (0x02075CCEu) < 0x3Au) throw JumpError("FUN_02075CCC", 0x02075D00, returnAddress);
                uint savedLink = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, savedLink, RET);
            }
            // CPSR bit 5 takes bit 0 of the popped address, which chooses Thumb or ARM state for
            // where execution continues.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
