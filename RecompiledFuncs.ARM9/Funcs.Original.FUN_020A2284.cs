/*
 * Runs one recompiled Thumb routine. It saves R4 and the link register on the emulated stack and
 * calls FUN_02098988 with the byte at R0+7. If that call returns nonzero, it calls FUN_020A229C
 * with the original R0 in R1 and zero in R2. It then pops R4 and the return target. A pending
 * resume can re-enter just after either call, and each step adds its cost to Scheduler.Cycles.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;




    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020A2284(RecompContext ctx) {
                Recomp.NoteEntry(34218628u);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped PC against it to spot a normal return.
                uint saved_return_hint = ctx.R14 & ~1U;
                int resume_point = 0;
                // The two resume keys equal 0x020A228E and 0x020A229A, the R14 values set before
                // each call with the low bit cleared, so a resume continues right after that call.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34218638u)) {
                        resume_point = 1;
                    }
                    else if (Recomp.TakePendingResume(34218650u)) {
                        resume_point = 2;
                    }
                }
                if (resume_point == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2280, 5, true);
                    Recomp.NoteBlock(ctx, 34218628u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34218628u);
                    uint sp = ctx.R13;
                    // Acts as push {r4, lr}: R4 goes to sp-8 and R14 to sp-4, and SP is lowered
                    // only after both stores.
                    uint addr = (uint)(sp - 8);
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32((uint)(addr + 4), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = (uint)(sp - 8);
                    {
                        // Adding zero copies R0 into R4 and sets flags; C and V always come out
                        // false.
                        uint _left = ctx.R0;
                        uint _right = 0x00000000;
                        uint result = (uint)(_left + _right);
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < _left;
                        ctx.V = ((int)((_left ^ result) & (_right ^ result)) < 0);
                        ctx.R4 = result;
                    }
                    // The byte at R4+7 becomes the argument for FUN_02098988.
                    ctx.R0 = Memory.Read8((uint)(ctx.R4 + 7));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
                    // Low bit 1 marks a Thumb return address.
                    ctx.R14 = 0x020a228f;
                    Recomp.PushActiveCall(34218638u);
                    Funcs.FUN_02098988(ctx);
                    Recomp.PopActiveCall();
                    // When unwinding to some other site, this returns without the epilogue,
                    // leaving the pushed frame for the resume path.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218638u)) {
                        return;
                    }
                }
                // Runs on a fresh entry and on resume point 1; in both cases R0 holds the first
                // call's result.
                if (resume_point != 2) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2280, 2, true);
                    {
                        // Compares R0 with zero; Z is set only when FUN_02098988 returned 0.
                        uint _left = ctx.R0;
                        uint _right = 0x00000000;
                        uint result = (uint)(_left - _right);
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = _left >= _right;
                        ctx.V = ((int)((_left ^ _right) & (_left ^ result)) < 0);
                    }
                    // A zero result branches straight to the epilogue and skips the second call.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a229a, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a2280, 4, true);
                        {
                            // R1 gets the saved original R0, and R2 is zeroed below; R0 still
                            // carries the first call's result.
                            uint _left = ctx.R4;
                            uint _right = 0x00000000;
                            uint result = (uint)(_left + _right);
                            ctx.C = result < _left;
                            ctx.V = ((int)((_left ^ result) & (_right ^ result)) < 0);
                            ctx.R1 = result;
                        }
                        {
                            uint result = 0x00000000;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.R2 = result;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a229c, true);
                        ctx.R14 = 0x020a229b;
                        Recomp.PushActiveCall(34218650u);
                        Funcs.FUN_020A229C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218650u)) {
                            return;
                        }
                    }
                }
                uint target;
                // Acts as pop {r4, pc}; a popped target of 0x020a229a, this epilogue's own
                // address, loops to pop again.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a2280, 1, true);
                    uint sp = ctx.R13;
                    uint addr = (uint)(sp);
                    ctx.R4 = Memory.Read32(addr);
                    target = Memory.Read32((uint)(addr + 4));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (uint)(sp + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    // A target matching the caller's return address is a plain return and leaves
                    // the loop.
                    if ((target & ~1U) != saved_return_hint) {
                        if ((target & ~1U) == 0x020a229a) continue;
                        // Targets inside this function's own address range cannot be entered
                        // mid-body, so they raise a jump error.
                        if (((target & ~1U) >= 34218630u && (target & ~1U) <= 34218650u)) {
                            throw Recomp.JumpError("FUN_020A2284", 0x020a229a, target);
                        }
                        // Any other target goes to IndirectJump, then to TailJump with the current
                        // LR and the saved return hint.
                        uint saved_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, saved_lr, saved_return_hint);
                    }
                    break;
                }
                // Copies the low bit of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | ((target & 1) << 5)), 0xFF);
            }
        }
    }
}
