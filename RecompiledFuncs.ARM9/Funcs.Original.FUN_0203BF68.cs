/*
 * Keeps its argument pointer in R4 and makes three calls in order: the first gets that pointer
 * plus 0x5c, and the next two get the pointer itself. It then returns the same pointer in R0. Each
 * call records its return label with PushActiveCall, and the routine stops early if unwinding is
 * in progress and cannot resume at that label. A pending resume enters directly after any of the
 * three calls. R4 and R14 are saved on the emulated stack for the duration.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // void * FUN_0203bf68(void)
            // void *            r0:4           <RETURN>
            public static void FUN_0203BF68(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203bf68);
                uint unwindTarget = ctx.R14 & 0xfffffffe;
                // The resume labels are the three return points after the calls, so a resumed run
                // continues with the next call and does not repeat earlier ones.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x203bf72)) {
                        goto LAB_0203bf72;
                    }
                    if (Recomp.TakePendingResume(0x203bf78)) {
                        goto LAB_0203bf78;
                    }
                    if (Recomp.TakePendingResume(0x203bf7e)) {
                        goto LAB_0203bf7e;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf60, 5, true);
                Recomp.NoteBlock(ctx, 0x203bf68);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x203bf68);
                }
                // push {R4, R14}
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 8;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                // R4 is callee-saved by the push, so it can hold the argument across all three
                // calls.
                ctx.R13 = stackPointer - 8;
                // R4 = R0;
                ctx.R4 = ctx.R0;
                // R0 = R0 + 0x5c;
                uint baseAddress = ctx.R0;
                uint fieldOffset = 92;
                uint fieldAddress = baseAddress + fieldOffset;
                ctx.N = (int)fieldAddress < 0;
                ctx.Z = fieldAddress == 0;
                ctx.C = fieldAddress < baseAddress;
                // The add sets all four flags like a flag-setting add. C is the unsigned carry
                // out, and V is set only when both operands share a sign that the sum does not.
                ctx.V = (int)((baseAddress ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
                ctx.R0 = fieldAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202c4fc, true);
                // R14 is the label address with bit 0 set, which marks a Thumb return to the
                // instruction after the call.
                ctx.R14 = 0x203bf73;
                Recomp.PushActiveCall(0x203bf72);
                Funcs.FUN_0202C4FC(ctx);
                Recomp.PopActiveCall();
                // After an unwinding callee returns, TryResumeAt decides whether execution
                // continues at this return point. If it cannot, the routine returns immediately
                // without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203bf72)) return;
            LAB_0203bf72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf60, 3, true);
                // R0 = R4;
                uint secondBase = ctx.R4;
                // Adding zero copies R4 into R0 and sets flags from it; C and V always end false.
                uint secondResult = secondBase + 0;
                ctx.N = (int)secondResult < 0;
                ctx.Z = secondResult == 0;
                ctx.C = secondResult < secondBase;
                ctx.V = (int)((secondBase ^ secondResult) & (0u ^ secondResult)) < 0;
                ctx.R0 = secondResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202b05c, true);
                ctx.R14 = 0x203bf79;
                Recomp.PushActiveCall(0x203bf78);
                Funcs.FUN_0202B05C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203bf78)) return;
            LAB_0203bf78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf60, 3, true);
                // R0 = R4;
                uint thirdBase = ctx.R4;
                uint thirdResult = thirdBase + 0;
                ctx.N = (int)thirdResult < 0;
                ctx.Z = thirdResult == 0;
                ctx.C = thirdResult < thirdBase;
                ctx.V = (int)((thirdBase ^ thirdResult) & (0u ^ thirdResult)) < 0;
                ctx.R0 = thirdResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799c, true);
                ctx.R14 = 0x203bf7f;
                Recomp.PushActiveCall(0x203bf7e);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203bf7e)) return;
            LAB_0203bf7e:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203bf60, 1, true) + CPUTiming.FetchCycles(0x203bf80, 1, true);
                // R0 = R4;
                uint resultBase = ctx.R4;
                uint result = resultBase + 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < resultBase;
                ctx.V = (int)((resultBase ^ result) & (0u ^ result)) < 0;
                ctx.R0 = result;
                // pop {R4, PC}
                uint savedStackPointer = ctx.R13;
                ctx.R4 = Memory.Read32(savedStackPointer);
                uint returnAddress = Memory.Read32(savedStackPointer + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedStackPointer, 2, false);
                ctx.R13 = savedStackPointer + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                // A mismatch with the entry return address means the popped PC leads somewhere
                // else. Addresses from 0x203bf6a to 0x203bf81 throw, and any other address is
                // followed as an indirect jump.
                if ((returnAddress & 0xfffffffe) != unwindTarget) {
                    if ((returnAddress & 0xfffffffe) - 0x203bf6a < 24) {
                        throw Recomp.JumpError("FUN_0203BF68", 0x203bf80, returnAddress);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, link, unwindTarget);
                }
                // Here the T bit comes from the popped return address, not from R14, which the
                // calls have overwritten.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xff);
            }
        }
    }
}
