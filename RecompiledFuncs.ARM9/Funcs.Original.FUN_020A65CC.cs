/*
 * Runs a translated Thumb routine whose object pointer arrives in R0 and is kept in R4. It calls
 * FUN_020A5040 with (object, 2) and then FUN_020A5134 with (object, -1, address of a stack word).
 * If the function pointer at offset 0xa4 of the structure at object+0x8c is non-zero, it calls
 * that through Recomp.LookupFunc with (object, 0x0210933d, the stack word). R0 is then set to 0.
 * Every call site has a resume label, and the epilogue checks the popped return address before
 * leaving.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020A65CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020a65ccu);
                // Entry return address with bit 0, the Thumb flag, cleared. The epilogue compares
                // the popped LR with it to tell a plain return from any other.
                uint __savedR14 = ctx.R14 & ~1u;
                // While the runtime is resuming, control skips the prologue and argument setup. It
                // goes straight to the label whose address matches the pending one, and each such
                // label is the return point of a call below.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a65d8u)) goto _resume_020a65d8;
                    if (Recomp.TakePendingResume(0x020a65e2u)) goto _resume_020a65e2;
                    if (Recomp.TakePendingResume(0x020a65f8u)) goto _resume_020a65f8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a65c0u, 6, true);
                Recomp.NoteBlock(ctx, 0x020a65ccu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a65ccu);
                // Save regs
                uint _sp = ctx.R13;
                _sp -= 16; // push {r3, r4, r5, lr}
                Memory.Write32(_sp + 0u, ctx.R3);
                Memory.Write32(_sp + 4u, ctx.R4);
                Memory.Write32(_sp + 8u, ctx.R5);
                Memory.Write32(_sp + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, true);
                // SP is lowered only after the four stores, so the saved registers sit at SP+0 to
                // SP+12. SP+0, the saved R3 slot, is then reused as a local word.
                ctx.R13 -= 16;
                ctx.R4 = ctx.R0 + 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R5 = 2;
                ctx.R1 = 2;
                ctx.N = false;
                ctx.Z = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5040u, true);
                // Odd return address: bit 0 marks a Thumb return to 0x020a65d8, the resume label
                // below.
                ctx.R14 = 0x020a65d9u;
                Recomp.PushActiveCall(0x020a65d8u);
                Funcs.FUN_020A5040(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and this address is not accepted as the
                // resume point, the function returns at once without running the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a65d8u)) return;
            _resume_020a65d8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a65c0u, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a65e0u, 1, true);
                ctx.R0 = ctx.R4;
                // R5 still holds 2, so R1 = 2 - 3 = 0xFFFFFFFF (-1). The flags follow that
                // subtraction: N = 1, Z = 0, C = 0 (2 < 3 unsigned borrows) and V = 0.
                ctx.R1 = ctx.R5 - 3;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = ctx.R5 >= 3;
                ctx.V = (int)((ctx.R5 ^ 3u) & (ctx.R5 ^ ctx.R1)) < 0;
                // R2 is the address of the reused SP+0 slot, which is read back as the third
                // argument of the indirect call.
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5134u, true);
                ctx.R14 = 0x020a65e3u;
                Recomp.PushActiveCall(0x020a65e2u);
                Funcs.FUN_020A5134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a65e2u)) return;
            _resume_020a65e2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a65e0u, 7, true);
                ctx.R0 = ctx.R4;
                // Two dependent loads: the word at object+0x8c is a pointer, and the word at that
                // pointer+0xa4 becomes the call target in R3.
                ctx.R0 += 0x8c;
                ctx.R0 = Loads.Word( ctx.R0 );
                ctx.R0 += 0xa4;
                ctx.R3 = Loads.Word( ctx.R0 );
                ctx.Z = ctx.R3 == 0;
                ctx.C = true;
                ctx.V = false;
                // A zero target skips the indirect call and goes to the epilogue. The flags are
                // those of comparing R3 with 0, hence C = 1 and V = 0.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a65f8u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a65e0u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a65fcu);
                    ctx.R1 = 0x0210933du;
                    ctx.R2 = Loads.Word(ctx.R13);
                    ctx.R0 = ctx.R4 + 0;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R14 = 0x020a65f9u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ((ctx.R3) & 1u) != 0);
                    ctx.R14 = 0x020a65f9u;
                    // Resolves the guest address in R3 to a translated routine and runs it on the
                    // same context.
                    Recomp.LookupFunc(ctx.R3)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a65f8u)) return;
                }
            _resume_020a65f8:
                uint __popLR;
                // The loop lets the epilogue run again when the popped return address is this
                // function's own resume point 0x020a65f8.
                for (;;) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a65e0u, 2, true);
                    ctx.R0 = 0;
                    ctx.N = false;
                    ctx.Z = true;
                    uint _popBase = ctx.R13;
                    uint _popAddr = _popBase;
                    ctx.R3 = Memory.Read32(_popAddr + 0); // pop {r3, r4, r5, lr}
                    ctx.R4 = Memory.Read32(_popAddr + 4);
                    ctx.R5 = Memory.Read32(_popAddr + 8);
                    __popLR = Memory.Read32(_popAddr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 4, false);
                    ctx.R13 = _popBase + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__popLR, ((__popLR) & 1u) != 0);
                    if ((__popLR & ~1u) != __savedR14) {
                        if ((__popLR & ~1u) == (0x020a65f8u)) continue;
                        // The unsigned subtraction makes this a range test for 0x020a65ce through
                        // 0x020a65ff, because any lower address wraps to a large value. A jump
                        // into the body other than the resume point throws.
                        if (((__popLR & ~1u) - 0x020a65ceu) < 0x32u) {
                            throw Recomp.JumpError("FUN_020A65CC", 0x020a65fau, __popLR);
                        }
                        uint __savedR14_2 = ctx.R14;
                        // Any address outside the function runs as an indirect jump. TailJump then
                        // receives both the LR in effect before that jump and the entry LR.
                        Recomp.IndirectJump(ctx, __popLR);
                        Recomp.TailJump(ctx, __savedR14_2, __savedR14);
                    }
                    break;
                }
                // CPSR bit 5, the Thumb state, follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20u | ((__popLR & 1u) << 5), 0xff);
            }
        }
    }
}
