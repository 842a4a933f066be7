/*
 * Runs two guest Thumb routines against the emulated ARM9 context. Each saves R4 and the link
 * register on the emulated stack, keeps its pointer argument R0 in R4, reads the word at offset
 * 0x18 of that object and writes zero to the address it holds, then calls FUN_020250AC.
 * FUN_020D4AFC also passes the same object to FUN_0205799C. Both return the object in R0, pop R4
 * and the return address, and add scheduler cycles for fetches, stack accesses and jumps. Each
 * call site has a resume key, so an unwound call can continue just after that call without running
 * the earlier steps again.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Executes the routine that clears the word pointed to by offset 0x18 of the object in
            /// R0, calls FUN_020250AC, and returns that object in R0.
            /// </summary>
            public static void FUN_020D4AE8(RecompContext ctx) {
                Recomp.NoteEntry(34425576);
                // Bit 0 (the Thumb flag) is cleared so the popped return address can later be
                // compared with this entry value.
                uint returnTarget = ctx.R14 & 0xfffffffe;
                // When a resume is pending for the call site keyed 34425590, the whole pre-call
                // block is skipped and execution continues after the call.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34425590)) {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34425568, 7, thumb: true);
                    Recomp.NoteBlock(ctx, 34425576);
                    // Scheduled events run only once the cycle count has reached NextEvent.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 34425576);
                    }
                    uint sp = ctx.R13;
                    Memory.Write32(sp - 0x8u, ctx.R4);
                    Memory.Write32(sp - 0x4u, ctx.R14);
                    // Two consecutive stack words cost less than two separate stores, so the
                    // saving is taken back off the count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 0x8u, 2, true);
                    ctx.R13 = sp - 0x8;
                    uint source = ctx.R0;
                    uint operand = 0u;
                    // Adding zero copies R0, so C and V always come out false, and N and Z are
                    // left as they were.
                    uint sum = source + operand;
                    ctx.C = sum < source;
                    ctx.V = ((int)((source ^ sum) & (operand ^ sum)) < 0);
                    ctx.R4 = sum;
                    ctx.R1 = Loads.Word(ctx.R4 + 0x18u);
                    uint zero = 0u;
                    // For the constant zero, N is false and Z is true.
                    ctx.N = ((int)zero < 0);
                    ctx.Z = (zero == 0);
                    ctx.R2 = zero;
                    Memory.Write32(ctx.R1, ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
                    // The link value is the resume key plus one, because bit 0 set marks a Thumb
                    // return.
                    ctx.R14 = 34425591;
                    Recomp.PushActiveCall(34425590);
                    Funcs.FUN_020250AC(ctx);
                    Recomp.PopActiveCall();
                    // If the call is unwinding and cannot resume here, this returns at once with
                    // the two words still pushed.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34425590)) {
                        return;
                    }
                }
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34425568, 2, thumb: true));
                uint restored = ctx.R4;
                uint restoredOperand = 0u;
                // R0 is set from R4, which held the incoming R0 before the call.
                uint result = restored + restoredOperand;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = result < restored;
                ctx.V = ((int)((restored ^ result) & (restoredOperand ^ result)) < 0);
                ctx.R0 = result;
                uint stackTop = ctx.R13;
                uint popAddress = stackTop;
                ctx.R4 = Memory.Read32(popAddress);
                uint jumpTarget = Memory.Read32(popAddress + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = stackTop + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                // A popped address that differs from the entry R14 is followed through
                // IndirectJump and then TailJump instead of returning directly.
                if ((jumpTarget & 0xfffffffe) != returnTarget) {
                    // The unsigned subtraction accepts targets from 0x20D4AEA up to 0x20D4AF9. For
                    // example, 0x20D4AF0 gives 6, which is below 0x10 and throws. A target below
                    // the base wraps to a large value and does not throw.
                    if ((jumpTarget & 0xfffffffe) - 0x20D4AEAu < 0x10U) {
                        throw Recomp.JumpError("FUN_020D4AE8", 0x20D4AF8U, jumpTarget);
                    }
                    uint savedLink = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, savedLink, returnTarget);
                }
                // Clears bit 5 (T) and sets it from bit 0 of the return address, keeping every
                // other CPSR bit.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((jumpTarget & 1U) << 5), 255);
            }
            /// <summary>
            /// Does the same as FUN_020D4AE8 and then also calls FUN_0205799C with the object
            /// before returning it.
            /// </summary>
            public static void FUN_020D4AFC(RecompContext ctx) {
                Recomp.NoteEntry(34425596);
                uint returnTarget = ctx.R14 & 0xfffffffe;
                int resumeStage = 0;
                if (Recomp.HasPendingResume) {
                    // Resume stage 1 skips only the first call block. Stage 2 skips both call
                    // blocks and goes straight to the epilogue.
                    if (Recomp.TakePendingResume(34425610)) resumeStage = 1;
                    else if (Recomp.TakePendingResume(34425616)) resumeStage = 2;
                }
                if (resumeStage == 0) {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34425568, 2, thumb: true) + (long)CPUTiming.FetchCycles(34425600, 5, thumb: true);
                    Recomp.NoteBlock(ctx, 34425596);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 34425596);
                    }
                    uint sp = ctx.R13;
                    Memory.Write32(sp - 0x8u, ctx.R4);
                    Memory.Write32(sp - 0x4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 0x8u, 2, true);
                    ctx.R13 = sp - 0x8;
                    uint source = ctx.R0;
                    uint operand = 0u;
                    uint sum = source + operand;
                    ctx.C = sum < source;
                    ctx.V = ((int)((source ^ sum) & (operand ^ sum)) < 0);
                    ctx.R4 = sum;
                    ctx.R1 = Loads.Word(ctx.R4 + 0x18u);
                    uint zero = 0u;
                    ctx.N = ((int)zero < 0);
                    ctx.Z = (zero == 0);
                    ctx.R2 = zero;
                    Memory.Write32(ctx.R1, ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
                    ctx.R14 = 34425611;
                    Recomp.PushActiveCall(34425610);
                    Funcs.FUN_020250AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34425610)) {
                        return;
                    }
                }
                // Runs on a fresh entry (stage 0) and after resuming past the first call (stage
                // 1).
                if (resumeStage <= 1) {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34425600, 3, thumb: true);
                    uint argument = ctx.R4;
                    uint argumentOperand = 0u;
                    uint argumentSum = argument + argumentOperand;
                    ctx.N = ((int)argumentSum < 0);
                    ctx.Z = (argumentSum == 0);
                    ctx.C = argumentSum < argument;
                    ctx.V = ((int)((argument ^ argumentSum) & (argumentOperand ^ argumentSum)) < 0);
                    // The object is passed again as the argument to FUN_0205799C.
                    ctx.R0 = argumentSum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34425617;
                    Recomp.PushActiveCall(34425616);
                    Funcs.FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34425616)) {
                        return;
                    }
                }
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34425600, 2, thumb: true));
                uint restored = ctx.R4;
                uint restoredOperand = 0u;
                uint result = restored + restoredOperand;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = result < restored;
                ctx.V = ((int)((restored ^ result) & (restoredOperand ^ result)) < 0);
                ctx.R0 = result;
                uint stackTop = ctx.R13;
                uint popAddress = stackTop;
                ctx.R4 = Memory.Read32(popAddress);
                uint jumpTarget = Memory.Read32(popAddress + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = stackTop + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                if ((jumpTarget & 0xfffffffe) != returnTarget) {
                    // Rejects targets from 0x20D4AFE up to 0x20D4B13, which is 0x16 bytes. An
                    // address below 0x20D4AFE wraps around and passes on to IndirectJump.
                    if ((jumpTarget & 0xfffffffe) - 0x20D4AFEu < 0x16U) {
                        throw Recomp.JumpError("FUN_020D4AFC", 0x20D4B12U, jumpTarget);
                    }
                    uint savedLink = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, savedLink, returnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((jumpTarget & 1U) << 5), 255);
            }
        }
    }
}
