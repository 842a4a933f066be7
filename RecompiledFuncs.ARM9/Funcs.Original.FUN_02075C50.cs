/*
 * Saves R3–R5 and the link register, reserves a 16-byte buffer at SP, and passes it with the first
 * argument to FUN_02035AE4. The byte at offset 2 of the buffer goes to FUN_02075BB8, whose result
 * picks a word from the table at 0x02105E08. The byte at 0x0219F7BA is read with bit 0 forced on.
 * FUN_02075A70 then receives the table word, the first argument, the second argument and that
 * byte. Calls are bracketed for resumption, and cycles are charged to the shared scheduler.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02075C50(RecompContext ctx)
        {
            NoteEntry(0x02075C50);
            uint RET = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02075C60)) goto L0;
                if (TakePendingResume(0x02075C68)) goto L1;
                if (TakePendingResume(0x02075C86)) goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C40, 8, true);
            NoteBlock(ctx, 0x02075C50);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02075C50);
            uint sp = ctx.R13;
            // Four words are stored as a push with R14 last, so the epilogue can restore R3–R5 and
            // find the return address at frameTop+12.
            uint frame = sp - 16u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16u;
            ctx.R13 = ctx.R13 - 16u;
            ctx.R5 = ctx.R0;
            // The second argument waits in R4 until it is moved to R2 for FUN_02075A70.
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R5 + 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = ctx.R1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 0x02075C61u;
            PushActiveCall(0x02075C60);
            Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            // If the call began an unwind that cannot resume here, the routine returns at once and
            // skips the remaining steps.
            if (IsUnwinding && !TryResumeAt(0x02075C60)) return;
        L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C60, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036664u, true);
            ctx.R14 = 0x02075C69u;
            PushActiveCall(0x02075C68);
            Funcs.FUN_02075BB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075C68)) return;
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C60, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C80, 3, true);
            ctx.R1 = ctx.R0 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075C8Cu);
            ctx.R0 = 0x02105E08u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075C90u);
            ctx.R3 = 0x0219F7BAu;
            ctx.R2 = ctx.R4;
            ctx.R4 = NTRModern.ARM9.Memory.Read8(ctx.R3);
            ctx.R3 = 1u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            // BIC then ORR with 1 forces bit 0 on: a byte of 0x06 stays 0x06 after the clear and
            // becomes 0x07.
            ctx.R4 = ctx.R4 & ~ctx.R3;
            ctx.R3 = 1u;
            ctx.R3 = ctx.R3 | ctx.R4;
            // Shifting left then right by 16 zero-extends to 16 bits, which leaves any byte value
            // unchanged.
            ctx.R3 = ctx.R3 << 16;
            ctx.R1 = ctx.R5 + 0u;
            // This add sets only V, which is always clear here; N, Z and C come from the right
            // shift. C is bit 15 of the shifted value, which the left shift by 16 has made zero.
            ctx.V = (int)((ctx.R5 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
            uint halfword = ctx.R3 >> 16;
            ctx.N = (int)halfword < 0;
            ctx.Z = halfword == 0u;
            ctx.C = (ctx.R3 & 0x8000u) != 0u;
            ctx.R3 = halfword;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036336u, true);
            ctx.R14 = 0x02075C87u;
            PushActiveCall(0x02075C86);
            Funcs.FUN_02075A70(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075C86)) return;
        L2:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075C80, 2, true);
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
                // Targets from 0x02075C52 to 0x02075C93 fall inside this routine and raise
                // JumpError; lower addresses wrap under unsigned subtraction and pass the test.
                if ((returnAddress & ~1u) - (0x02075C52u) < 0x42u) throw JumpError("FUN_02075C50", 0x02075C88, returnAddress);
                uint savedLink = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, savedLink, RET);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
