/*
 * Saves R3–R6 and the link register, reserves a further 20 bytes, and passes the buffer at SP+4
 * with the first argument to FUN_02035AE4. The byte at offset 2 of that buffer goes to
 * FUN_02075BB8, whose result selects a word from the table at 0x02105E08. That word, the first two
 * arguments, the byte at 0x0219F7BA and the third argument (placed at [SP]) then go to
 * FUN_020759F8. Each call is bracketed so a suspended run can resume at the label after it, and
 * cycles are charged to the shared scheduler throughout.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02075C14(RecompContext ctx)
        {
            NoteEntry(0x02075C14);
            // RET is the caller's return address without the Thumb bit, and is compared with the
            // popped address at exit.
            uint RET = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // On resume, control jumps to the label after the call whose return site matches,
                // which skips the prologue and the calls already finished.
                if (TakePendingResume(0x02075C26)) goto L0;
                if (TakePendingResume(0x02075C2E)) goto L1;
                if (TakePendingResume(0x02075C42)) goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C00, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C20, 3, true);
            NoteBlock(ctx, 0x02075C14);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02075C14);
            uint sp = ctx.R13;
            // Five words are stored as a push, with R3–R6 upward and R14 at the top, matching the
            // reloads in the epilogue.
            uint frame = sp - 20u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = sp - 20u;
            // The second 20 bytes are locals: [SP] carries a stack argument, and SP+4 upward is
            // the buffer handed to FUN_02035AE4.
            ctx.R13 = ctx.R13 - 20u;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = ctx.R5;
            // Adding zero copies the third argument into R4 and sets flags; C and V always end
            // clear, since R4 equals R2.
            ctx.R4 = ctx.R2 + 0u;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            ctx.C = ctx.R4 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ ctx.R4) & (0u ^ ctx.R4)) < 0;
            // 33774308 is 0x02035AE4, the callee's address, written in decimal.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 0x02075C27u;
            PushActiveCall(0x02075C26);
            Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075C26)) return;
        L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C20, 4, true);
            ctx.R0 = ctx.R13 + 4u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036664u, true);
            ctx.R14 = 0x02075C2Fu;
            PushActiveCall(0x02075C2E);
            Funcs.FUN_02075BB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075C2E)) return;
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C20, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C40, 1, true);
            // The FUN_02075BB8 result is scaled to a word offset, so a result of 3 reads the entry
            // at 0x02105E14.
            ctx.R1 = ctx.R0 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075C48u);
            ctx.R3 = 0x0219F7BAu;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075C4Cu);
            ctx.R0 = 0x02105E08u;
            ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R3);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R6 + 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0u;
            ctx.C = ctx.R2 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ ctx.R2) & (0u ^ ctx.R2)) < 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036216u, true);
            ctx.R14 = 0x02075C43u;
            PushActiveCall(0x02075C42);
            Funcs.FUN_020759F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075C42)) return;
        L2:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C40, 2, true);
            ctx.R13 = ctx.R13 + 20u;
            uint frameTop = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(frameTop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(frameTop + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(frameTop + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(frameTop + 12u);
            uint returnAddress = NTRModern.ARM9.Memory.Read32(frameTop + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameTop, 5, false);
            ctx.R13 = frameTop + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            if ((returnAddress & ~1u) != RET)
            {
                // Unsigned subtraction covers both bounds in one test: targets from 0x02075C16 to
                // 0x02075C4F land inside this routine and raise JumpError, while lower ones wrap
                // to large values and pass.
                if ((returnAddress & ~1u) - (0x02075C16u) < 0x3Au) throw JumpError("FUN_02075C14", 0x02075C44, returnAddress);
                uint savedLink = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, savedLink, RET);
            }
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the popped address, so an odd
            // address continues in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
