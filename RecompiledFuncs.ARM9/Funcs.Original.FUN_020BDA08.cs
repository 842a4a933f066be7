/*
 * Runs an ARM9 routine on the register context. It saves the four argument registers and a
 * six-word frame on the stack, then reads a word from a fixed address. Only when that word is
 * nonzero does it call FUN_020BCF68, passing the word in R0, the incoming R0, R1 and R2 in R1 to
 * R3, and the incoming R3 at the top of the stack. Both paths reach a shared epilogue that pops
 * the frame and returns through the saved R14. A pending resume at 0x20BDA30, which is also where
 * FUN_020BCF68 returns, skips straight to that epilogue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        public static void FUN_020BDA08(RecompContext ctx) {
            Recomp.NoteEntry(0x20BDA08u);
            // Bit 0 is cleared so the later comparison with the popped return target ignores the
            // Thumb flag.
            uint returnAddress = ctx.R14 & ~1u;
            // TakePendingResume is only consulted when a resume is pending; a match at 0x20BDA30
            // skips the whole body and enters the epilogue with the stack as it stands.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20BDA30u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA00u, 7, true);
                Recomp.NoteBlock(ctx, 0x20BDA08u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020bda08u);
                // Stores R0 to R3 in the 16 bytes below SP, so the incoming arguments lie in
                // memory in register order.
                uint r13 = ctx.R13;
                uint address = r13 - 16u;
                Memory.Write32(address, ctx.R0);
                Memory.Write32(address + 4u, ctx.R1);
                Memory.Write32(address + 8u, ctx.R2);
                Memory.Write32(address + 12u, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
                ctx.R13 = r13 - 16u;
                r13 = ctx.R13;
                // The second push stores R2, R3, R4, R5, R6 and R14 at rising addresses from the
                // new SP, which puts the saved R14 at SP+20 and the saved incoming R0 at SP+24.
                address = r13 - 24u;
                Memory.Write32(address, ctx.R2);
                Memory.Write32(address + 4u, ctx.R3);
                Memory.Write32(address + 8u, ctx.R4);
                Memory.Write32(address + 12u, ctx.R5);
                Memory.Write32(address + 16u, ctx.R6);
                Memory.Write32(address + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
                ctx.R13 = r13 - 24u;
                // R6 keeps the incoming R0 across the load and the call setup.
                ctx.R6 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20BDA38u);
                ctx.R0 = 35298056u;
                ctx.R5 = Loads.Word(ctx.R0);
                uint value = ctx.R5;
                // This is a compare with zero: C is always set and V always clear, so only Z
                // decides the branch below.
                uint resultWord = value - 0u;
                ctx.N = (int)resultWord < 0;
                ctx.Z = resultWord == 0;
                ctx.C = value >= 0u;
                ctx.V = (int)((value ^ 0u) & (value ^ resultWord)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bda30u, true);
                } else {
                    Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x20BDA00u, 5, true) + CPUTiming.FetchCycles(0x20BDA20u, 8, true);
                    // R4 marks an 8-byte area just below SP, and R3 = SP+28 points at the saved
                    // incoming R1, next to the saved R0 at SP+24.
                    ctx.R4 = ctx.R13;
                    ctx.R3 = ctx.R13 + 28u;
                    ctx.R4 = ctx.R4 - 8u;
                    uint source = ctx.R3;
                    ctx.R0 = Memory.Read32(source);
                    ctx.R1 = Memory.Read32(source + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                    // Incoming R1 and R2 have been copied to SP-8 and SP-4, and R3 now points at
                    // the saved incoming R3 at SP+36.
                    ctx.R3 = source + 8u;
                    ctx.R2 = ctx.R4;
                    uint destination = ctx.R2;
                    Memory.Write32(destination, ctx.R0);
                    Memory.Write32(destination + 4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                    ctx.R2 = destination + 8u;
                    // The incoming R3 is written to SP itself, over the R2 that the second push
                    // stored there; the epilogue later pops this value into R2.
                    ctx.R0 = Loads.Word(ctx.R3);
                    ctx.R1 = ctx.R6;
                    Memory.Write32(ctx.R2, ctx.R0);
                    uint operand = ctx.R5;
                    // Adding zero copies the fixed-address word into R0 as the callee's first
                    // argument and sets flags; the word is nonzero here, so Z is clear.
                    resultWord = operand + 0u;
                    ctx.N = (int)resultWord < 0;
                    ctx.Z = resultWord == 0;
                    ctx.C = resultWord < operand;
                    ctx.V = (int)((operand ^ resultWord) & (0u ^ resultWord)) < 0;
                    ctx.R0 = resultWord;
                    source = ctx.R4;
                    // R2 and R3 are reloaded from SP-8 and SP-4, so the callee receives the
                    // incoming R1 and R2 in them.
                    ctx.R2 = Memory.Read32(source);
                    ctx.R3 = Memory.Read32(source + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                    ctx.R4 = source + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bcf68u, true);
                    // The odd value marks a Thumb return to 0x20BDA30, the same address registered
                    // as the active call and used as the resume point.
                    ctx.R14 = 0x20BDA31u;
                    Recomp.PushActiveCall(0x20BDA30u);
                    Funcs.FUN_020BCF68(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, this frame continues only if TryResumeAt accepts 0x20BDA30;
                    // otherwise it returns without running the epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA30u))
                        return;
                }
            }
            uint branchTarget;
            while (true) {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x20BDA20u, 4, true);
                // Pops R2 to R6, then the saved R14 into R3, then drops the 16-byte argument area,
                // so SP rises by 40 and is back at its entry value.
                uint r13 = ctx.R13;
                ctx.R2 = Memory.Read32(r13);
                ctx.R3 = Memory.Read32(r13 + 4u);
                ctx.R4 = Memory.Read32(r13 + 8u);
                ctx.R5 = Memory.Read32(r13 + 12u);
                ctx.R6 = Memory.Read32(r13 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 5, false);
                ctx.R13 = r13 + 20u;
                r13 = ctx.R13;
                ctx.R3 = Memory.Read32(r13);
                ctx.R13 = r13 + 4u;
                ctx.R13 = ctx.R13 + 16u;
                branchTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1u) != 0);
                if ((branchTarget & ~1u) != returnAddress) {
                    // A target equal to the epilogue start runs the pop sequence again from the
                    // current SP.
                    if ((branchTarget & ~1u) == 0x020BDA30u) {
                        continue;
                    }
                    // Unsigned wraparound lets one test cover 0x020BDA0A up to 0x020BDA3B. For
                    // example, 0x020BDA2F clears to 0x020BDA2E, which gives 36 and throws, while a
                    // target below 0x020BDA0A wraps to a huge difference.
                    if ((branchTarget & ~1u) - 0x020bda0au < 50u) {
                        throw Recomp.JumpError("FUN_020BDA08", 0x020BDA36u, branchTarget);
                    }
                    // Any other target outside this routine goes to IndirectJump, then to TailJump
                    // with the current R14 and the caller's return address.
                    uint tailReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget);
                    Recomp.TailJump(ctx, tailReturnAddress, returnAddress);
                }
                break;
            }
            // CPSR bit 5 (Thumb) is taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((branchTarget & 1u) << 5), 0xFF);
        }
    }
}
