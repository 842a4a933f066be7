/*
 * Saves R3-R5 and LR, reserves 16 bytes of locals, and passes that buffer with the caller's R0 to
 * FUN_02035AE4. FUN_02075BB8 turns byte 2 of the buffer into an index, and the index picks a word
 * from the table at 0x02105E08. That word goes to FUN_02075A70 in R0, with the caller's R0 and R1
 * in R1 and R2. R4 and R5 carry the caller's arguments across all three calls, and R0 from the
 * last call is left as the result.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Same frame and lookup as FUN_02075C50. Here FUN_02075A70 gets the byte at 0x0219F7BA
        /// unchanged in R3, and the caller's R1 in R2.
        /// </summary>
        public static void FUN_02075C94(RecompContext ctx)
        {
            NoteEntry(0x02075C94);
            // Bit 0 is cleared so the return check further down ignores the Thumb bit on both
            // sides.
            uint RET = ctx.R14 & ~1u;
            // A resume jumps straight past the prologue to the label after the matching call, so
            // the saved frame and locals must already be on the stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02075CA4)) goto L0;
                if (TakePendingResume(0x02075CAC)) goto L1;
                if (TakePendingResume(0x02075CBE)) goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C80, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CA0, 2, true);
            NoteBlock(ctx, 0x02075C94);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02075C94);
            uint sp = ctx.R13;
            uint frame = sp - 16u;
            // R3 is the lowest word and LR the highest, the same order the epilogue reads them
            // back in.
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16u;
            // The buffer is the 16-byte local area at SP, since this routine passes no stack
            // argument.
            ctx.R13 = ctx.R13 - 16u;
            // R4 and R5 were saved in the prologue, so they can hold the caller's R0 and R1
            // through the calls.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R5 + 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = ctx.R1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
            // This decimal target is FUN_02035AE4's address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
            // The call-site address with bit 0 set marks a Thumb return, so the callee's final
            // branch matches its own stripped return and comes back to L0.
            ctx.R14 = 0x02075CA5u;
            PushActiveCall(0x02075CA4);
            Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            // An unwind that does not resume at this call site is passed up to the caller at once.
            if (IsUnwinding && !TryResumeAt(0x02075CA4)) return;
        L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CA0, 4, true);
            ctx.R0 = ctx.R13;
            // Byte 2 of the filled buffer selects the entry.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036664u, true);
            ctx.R14 = 0x02075CADu;
            PushActiveCall(0x02075CAC);
            Funcs.FUN_02075BB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075CAC)) return;
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CA0, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075CC4u);
            ctx.R3 = 0x0219F7BAu;
            // Multiplying the index by 4 gives a word offset: index 5 reads 0x02105E08 + 20.
            ctx.R1 = ctx.R0 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075CC8u);
            // R0 is overwritten with the base only after the index has been copied into R1.
            ctx.R0 = 0x02105E08u;
            ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R3);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R5;
            // Adding zero copies the caller's R1, so C and V always end clear.
            ctx.R2 = ctx.R4 + 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0u;
            ctx.C = ctx.R2 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ ctx.R2) & (0u ^ ctx.R2)) < 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036336u, true);
            ctx.R14 = 0x02075CBFu;
            PushActiveCall(0x02075CBE);
            Funcs.FUN_02075A70(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075CBE)) return;
        L2:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CA0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075CC0, 1, true);
            // Freeing the locals first leaves frameTop at the saved registers, and SP ends 32
            // bytes higher, back at its entry value.
            ctx.R13 = ctx.R13 + 16u;
            uint frameTop = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(frameTop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(frameTop + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(frameTop + 8u);
            uint returnAddress = NTRModern.ARM9.Memory.Read32(frameTop + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameTop, 4, false);
            ctx.R13 = frameTop + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            if ((returnAddress & ~1u) != RET)
            {
                // Returns into 0x02075C96..0x02075CCB land inside this routine and are rejected.
                // The wrapped unsigned difference covers addresses below the start too.
                if ((returnAddress & ~1u) - (0x02075C96u) < 0x36u) throw JumpError("FUN_02075C94", 0x02075CC0, returnAddress);
                // R14 is read before IndirectJump, and TailJump gets it together with this
                // routine's own return.
                uint savedLink = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, savedLink, RET);
            }
            // CPSR bit 5, the Thumb flag, takes bit 0 of the popped return address, so an even
            // address resumes in ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
