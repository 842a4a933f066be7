/*
 * Two emulated routines that each push R4 and the return address, copy the incoming R0 into R4,
 * and call other translated functions. FUN_020C7A5C makes one call and FUN_020C7A68 makes two, the
 * second with R0 reloaded from R4. Each then copies R4 into R0, pops the frame and returns. Every
 * block charges cycles to Scheduler.Cycles and services due events before running. After each call
 * the function can stop while unwinding, and a later entry can resume just past that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020C7A5C(RecompContext ctx) {
            Recomp.NoteEntry(0x020C7A5C);
            // Caller's return address with bit 0 cleared; the epilogue compares the popped return
            // address with it to choose a plain return or an indirect jump.
            uint _currentThumb = ctx.R14 & ~1u;
            // When a pending resume targets 0x020C7A64, just past the call, the prologue and call
            // are skipped and the frame pushed earlier is reused.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C7A64)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A40, 2, true) + CPUTiming.FetchCycles(0x020C7A60, 2, true);
                Recomp.NoteBlock(ctx, 0x020C7A5C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C7A5C);
                }
                // Pushes R4 at SP-8 and R14 at SP-4, then lowers SP by 8, matching the pop order
                // in the epilogue.
                uint _var_r13_minus_8 = ctx.R13 - 8u;
                Memory.Write32(_var_r13_minus_8, ctx.R4);
                Memory.Write32(_var_r13_minus_8 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_var_r13_minus_8, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                uint cc__r3 = ctx.R0;
                uint cc__r12 = 0x0u;
                // Adding zero copies R0 and sets flags: N and Z follow the value, while C and V
                // always come out false. For example, R0=0x80000000 gives N=1, Z=0, C=0, V=0.
                uint var_r0 = cc__r3 + cc__r12;
                ctx.N = (int)var_r0 < 0;
                ctx.Z = var_r0 == 0;
                ctx.C = var_r0 < cc__r3;
                ctx.V = (int)((cc__r3 ^ var_r0) & (cc__r12 ^ var_r0)) < 0;
                ctx.R4 = var_r0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8, true);
                // Bit 0 set in the link value marks a Thumb return to 0x020C7A64.
                ctx.R14 = 0x020C7A65;
                Recomp.PushActiveCall(0x020C7A64);
                FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                // If the stack is unwinding and cannot resume here, the function returns at once
                // and leaves its frame on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7A64)) {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7A60, 2, true);
            uint cc__r4 = ctx.R4;
            uint cc__r12_1 = 0x0u;
            uint var_r0_1 = cc__r4 + cc__r12_1;
            ctx.N = (int)var_r0_1 < 0;
            ctx.Z = var_r0_1 == 0;
            ctx.C = var_r0_1 < cc__r4;
            ctx.V = (int)((cc__r4 ^ var_r0_1) & (cc__r12_1 ^ var_r0_1)) < 0;
            ctx.R0 = var_r0_1;
            uint var_r13 = ctx.R13;
            ctx.R4 = Memory.Read32(var_r13);
            uint var_r14 = Memory.Read32(var_r13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r13, 2, false);
            ctx.R13 = var_r13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_r14, (var_r14 & 1) != 0);
            if ((var_r14 & ~1u) != _currentThumb) {
                // Unsigned subtraction makes this true only for 0x020C7A5E through 0x020C7A67,
                // inside this routine. For example, 0x020C7A60 gives 2, which is below 10, so it
                // throws. Lower addresses wrap to large values and pass.
                if ((var_r14 & ~1u) - 0x020C7A5E < 10u) {
                    throw Recomp.JumpError("FUN_020C7A5C", 0x020C7A66, var_r14);
                }
                uint _return_address = ctx.R14;
                Recomp.IndirectJump(ctx, var_r14);
                // After an indirect jump to the popped address, control continues at the caller's
                // saved return address.
                Recomp.TailJump(ctx, _return_address, _currentThumb);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((var_r14 & 1) << 5)), 0xFF);
        }
        public static void FUN_020C7A68(RecompContext ctx) {
            Recomp.NoteEntry(0x020C7A68);
            uint _currentThumb = ctx.R14 & ~1u;
            // Stage 0 runs everything. Stage 1 resumes after the first call, and stage 2 resumes
            // after the second call.
            int _resumeStage = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020C7A70)) _resumeStage = 1;
                else if (Recomp.TakePendingResume(0x020C7A76)) _resumeStage = 2;
            }
            if (_resumeStage < 1) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A60, 4, true);
                Recomp.NoteBlock(ctx, 0x020C7A68);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C7A68);
                }
                uint _var_r13_minus_8 = ctx.R13 - 8u;
                Memory.Write32(_var_r13_minus_8, ctx.R4);
                Memory.Write32(_var_r13_minus_8 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_var_r13_minus_8, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                uint cc__r3 = ctx.R0;
                uint cc__r12 = 0x0u;
                uint var_r0 = cc__r3 + cc__r12;
                ctx.N = (int)var_r0 < 0;
                ctx.Z = var_r0 == 0;
                ctx.C = var_r0 < cc__r3;
                ctx.V = (int)((cc__r3 ^ var_r0) & (cc__r12 ^ var_r0)) < 0;
                ctx.R4 = var_r0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8, true);
                ctx.R14 = 0x020C7A71;
                Recomp.PushActiveCall(0x020C7A70);
                FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7A70)) {
                    return;
                }
            }
            // R0 is reloaded from R4 before the second call because the first call may have
            // changed R0.
            if (_resumeStage < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A60, 3, true);
                uint cc__r4 = ctx.R4;
                uint cc__r12_1 = 0x0u;
                uint var_r0_1 = cc__r4 + cc__r12_1;
                ctx.N = (int)var_r0_1 < 0;
                ctx.Z = var_r0_1 == 0;
                ctx.C = var_r0_1 < cc__r4;
                ctx.V = (int)((cc__r4 ^ var_r0_1) & (cc__r12_1 ^ var_r0_1)) < 0;
                ctx.R0 = var_r0_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020C7A77;
                Recomp.PushActiveCall(0x020C7A76);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7A76)) {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7A60, 2, true);
            uint cc__r4_1 = ctx.R4;
            uint cc__r12_2 = 0x0u;
            uint var_r0_2 = cc__r4_1 + cc__r12_2;
            ctx.N = (int)var_r0_2 < 0;
            ctx.Z = var_r0_2 == 0;
            ctx.C = var_r0_2 < cc__r4_1;
            ctx.V = (int)((cc__r4_1 ^ var_r0_2) & (cc__r12_2 ^ var_r0_2)) < 0;
            ctx.R0 = var_r0_2;
            uint var_r13 = ctx.R13;
            ctx.R4 = Memory.Read32(var_r13);
            uint var_r14 = Memory.Read32(var_r13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r13, 2, false);
            ctx.R13 = var_r13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_r14, (var_r14 & 1) != 0);
            if ((var_r14 & ~1u) != _currentThumb) {
                // Throws for targets 0x020C7A6A through 0x020C7A79, inside this routine. For
                // example, 0x020C7A70 gives 6, which is below 16.
                if ((var_r14 & ~1u) - 0x020C7A6A < 16u) {
                    throw Recomp.JumpError("FUN_020C7A68", 0x020C7A78, var_r14);
                }
                uint _return_address = ctx.R14;
                Recomp.IndirectJump(ctx, var_r14);
                Recomp.TailJump(ctx, _return_address, _currentThumb);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((var_r14 & 1) << 5)), 0xFF);
        }
    }
}
