/*
 * Calls routines in sequence through a 16-byte local stack area, then returns zero. FUN_020A532C
 * gets the incoming R0. Its result and the incoming R0 are each stored twice in the local area,
 * whose address is passed to FUN_02032D04 twice, first with R1 = 0 and then with R1 = 1.
 * FUN_020BD528 then gets the first FUN_02032D04 result in R0 and the low byte of the second in R1.
 * Each call ends a stage, and resumeStage lets a resumed run skip every stage up to the matching
 * return point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>Ghidra FUN_020BDA6C (entry 0x020BDA6C).</summary>
        public static void FUN_020BDA6C(RecompContext ctx) {
            Recomp.NoteEntry(0x20BDA6Cu);
            uint returnAddress = ctx.R14 & ~1u;
            // 0 means a normal entry; 1 to 4 stand for the return addresses of the first to fourth
            // calls. Each block below runs only while resumeStage is below its number, so resuming
            // at 0x20BDA88 (stage 2) continues with the third block.
            int resumeStage = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20BDA76u)) {
                    resumeStage = 1;
                } else if (Recomp.TakePendingResume(0x20BDA88u)) {
                    resumeStage = 2;
                } else if (Recomp.TakePendingResume(0x20BDA92u)) {
                    resumeStage = 3;
                } else if (Recomp.TakePendingResume(0x20BDA9Eu)) {
                    resumeStage = 4;
                }
            }
            if (resumeStage < 1) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA60u, 5, true);
                Recomp.NoteBlock(ctx, 0x20BDA6Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020bda6cu);
                // Saves R3, R4, R5 and R14 and then reserves 16 more bytes, so the local area
                // spans SP to SP+15 with the saved words above it.
                uint r13 = ctx.R13;
                uint address = r13 - 16u;
                Memory.Write32(address, ctx.R3);
                Memory.Write32(address + 4u, ctx.R4);
                Memory.Write32(address + 8u, ctx.R5);
                Memory.Write32(address + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
                ctx.R13 = r13 - 16u;
                ctx.R13 = ctx.R13 - 16u;
                uint operand = ctx.R0;
                // Adding zero copies the incoming R0 into R4, which holds it until it is stored in
                // the local area.
                uint resultWord = operand + 0u;
                ctx.N = (int)resultWord < 0;
                ctx.Z = resultWord == 0;
                ctx.C = resultWord < operand;
                ctx.V = (int)((operand ^ resultWord) & (0u ^ resultWord)) < 0;
                ctx.R4 = resultWord;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532cu, true);
                ctx.R14 = 0x20BDA77u;
                Recomp.PushActiveCall(0x20BDA76u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA76u))
                    return;
            }
            // A resume at this stage or later relies on R4 and R5 in ctx still holding what
            // earlier stages put there, since no block reloads them from the stack.
            if (resumeStage < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA60u, 5, true) + CPUTiming.FetchCycles(0x20BDA80u, 4, true);
                ctx.R5 = ctx.R13;
                // After these stores, SP and SP+8 hold FUN_020A532C's result, and SP+4 and SP+12
                // hold the incoming R0.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                uint operand = ctx.R5;
                uint resultWord = operand + 0u;
                ctx.C = resultWord < operand;
                ctx.V = (int)((operand ^ resultWord) & (0u ^ resultWord)) < 0;
                ctx.R0 = resultWord;
                // R1 = 0 is this call's second argument; N and Z come from that zero, while C and
                // V come from copying R5 into R0.
                resultWord = 0u;
                ctx.N = (int)resultWord < 0;
                ctx.Z = resultWord == 0;
                ctx.R1 = resultWord;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
                ctx.R14 = 0x20BDA89u;
                Recomp.PushActiveCall(0x20BDA88u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA88u))
                    return;
            }
            if (resumeStage < 3) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA80u, 5, true);
                // R4 now holds the first FUN_02032D04 result, replacing the incoming R0 it kept
                // before.
                ctx.R4 = ctx.R0;
                uint operand = ctx.R5;
                uint resultWord = operand + 0u;
                ctx.C = resultWord < operand;
                ctx.V = (int)((operand ^ resultWord) & (0u ^ resultWord)) < 0;
                ctx.R0 = resultWord;
                resultWord = 1u;
                ctx.N = (int)resultWord < 0;
                ctx.Z = resultWord == 0;
                ctx.R1 = resultWord;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
                ctx.R14 = 0x20BDA93u;
                Recomp.PushActiveCall(0x20BDA92u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA92u))
                    return;
            }
            if (resumeStage < 4) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA80u, 6, true);
                ctx.R1 = ctx.R0;
                // Shifting left and then right by 24 keeps only the low byte, so a result of
                // 0x12345678 leaves R1 = 0x78. C is read from bit 23 of the left-shifted value,
                // which the shift has cleared.
                ctx.R1 = ctx.R1 << 24;
                uint operand = ctx.R4;
                uint resultWord = operand + 0u;
                ctx.V = (int)((operand ^ resultWord) & (0u ^ resultWord)) < 0;
                ctx.R0 = resultWord;
                uint shifted = ctx.R1 >> 24;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R1 & 0x00800000u) != 0;
                ctx.R1 = shifted;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20bd528u, true);
                ctx.R14 = 0x20BDA9Fu;
                Recomp.PushActiveCall(0x20BDA9Eu);
                Funcs.FUN_020BD528(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA9Eu))
                    return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20BDA80u, 1, true) + CPUTiming.FetchCycles(0x20BDAA0u, 2, true);
            // The routine returns 0 in R0, with Z set and N clear.
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            // Releases the local area, then pops R3, R4, R5 and the return address, so SP ends 32
            // bytes above its post-prologue value, which is its entry value.
            ctx.R13 = ctx.R13 + 16u;
            uint stack = ctx.R13;
            ctx.R3 = Memory.Read32(stack);
            ctx.R4 = Memory.Read32(stack + 4u);
            ctx.R5 = Memory.Read32(stack + 8u);
            uint branchTarget = Memory.Read32(stack + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
            ctx.R13 = stack + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1u) != 0);
            if ((branchTarget & ~1u) != returnAddress) {
                // No call here returns to the epilogue start, so there is no loop, and any target
                // from 0x020BDA6E up to 0x020BDAA3 throws.
                if ((branchTarget & ~1u) - 0x020BDA6Eu < 54u) {
                    throw Recomp.JumpError("FUN_020BDA6C", 0x020BDAA2u, branchTarget);
                }
                // Targets outside that range go to IndirectJump and then to TailJump with R14 and
                // the caller's return address.
                uint tailReturnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, branchTarget);
                Recomp.TailJump(ctx, tailReturnAddress, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((branchTarget & 1u) << 5), 0xFF);
        }
    }
}
