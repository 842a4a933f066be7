/*
 * Runs a translated Thumb routine that repeats the steps of FUN_020A65CC with different addresses
 * and one different offset. The object in R0 is kept in R4, and the constant 2 in R5. It calls
 * FUN_020A5040 with (object, 2) and then FUN_020A5134 with (object, -1, address of the SP+0 word).
 * If the word at offset 0xa8 of the structure at object+0x8c is non-zero, it calls that address
 * with (object, 0x0210933d, the SP+0 word). R0 is then set to 0. Resume labels follow each call,
 * and the epilogue checks the popped return address before returning.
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
            public static void FUN_020A6600(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020a6600u);
                // Entry LR with the Thumb bit cleared. The epilogue compares the popped LR with it
                // to decide whether this is a plain return.
                uint __savedR14 = ctx.R14 & ~1u;
                // A pending resume at one of the three call return points bypasses the prologue
                // and jumps to the matching label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a660cu)) goto _resume_020a660c;
                    if (Recomp.TakePendingResume(0x020a6616u)) goto _resume_020a6616;
                    if (Recomp.TakePendingResume(0x020a662cu)) goto _resume_020a662c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6600u, 6, true);
                Recomp.NoteBlock(ctx, 0x020a6600u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a6600u);
                // Save regs
                uint _sp = ctx.R13;
                _sp -= 16; // push {r3, r4, r5, lr}
                Memory.Write32(_sp + 0u, ctx.R3);
                Memory.Write32(_sp + 4u, ctx.R4);
                Memory.Write32(_sp + 8u, ctx.R5);
                Memory.Write32(_sp + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, true);
                // SP is lowered only after the stores, so the saved R3 slot at SP+0 is free to be
                // reused as an out-parameter word.
                ctx.R13 -= 16;
                ctx.R4 = ctx.R0 + 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R5 = 2;
                ctx.R1 = 2;
                ctx.N = false;
                ctx.Z = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5040u, true);
                ctx.R14 = 0x020a660du;
                Recomp.PushActiveCall(0x020a660cu);
                Funcs.FUN_020A5040(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and this address is not the resume target, the
                // function returns immediately and the later steps are not run.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a660cu)) return;
            _resume_020a660c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6600u, 5, true);
                ctx.R0 = ctx.R4;
                // With R5 = 2, R1 becomes 0xFFFFFFFF (-1), and the flags match that subtraction: N
                // = 1, Z = 0, C = 0 and V = 0.
                ctx.R1 = ctx.R5 - 3;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = ctx.R5 >= 3;
                ctx.V = (int)((ctx.R5 ^ 3u) & (ctx.R5 ^ ctx.R1)) < 0;
                // R2 passes the address of SP+0, the word that is loaded again as the third
                // argument of the indirect call.
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5134u, true);
                ctx.R14 = 0x020a6617u;
                Recomp.PushActiveCall(0x020a6616u);
                Funcs.FUN_020A5134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6616u)) return;
            _resume_020a6616:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6600u, 5, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6620u, 2, true);
                ctx.R0 = ctx.R4;
                // The word at object+0x8c is a pointer. The word at that pointer+0xa8 is the call
                // target, and zero means no call.
                ctx.R0 += 0x8c;
                ctx.R0 = Loads.Word( ctx.R0 );
                ctx.R0 += 0xa8;
                ctx.R3 = Loads.Word( ctx.R0 );
                ctx.Z = ctx.R3 == 0;
                ctx.C = true;
                ctx.V = false;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a662cu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6620u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a6630u);
                    ctx.R1 = 0x0210933du;
                    // Reads back the SP+0 word whose address was passed to FUN_020A5134.
                    ctx.R2 = Loads.Word(ctx.R13);
                    ctx.R0 = ctx.R4 + 0;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R14 = 0x020a662du;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ((ctx.R3) & 1u) != 0);
                    ctx.R14 = 0x020a662du;
                    // Calls the translated routine found for the guest address in R3, sharing the
                    // same context.
                    Recomp.LookupFunc(ctx.R3)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a662cu)) return;
                }
            _resume_020a662c:
                uint __popLR;
                for (;;) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a6620u, 2, true);
                    // The function result is 0, with N and Z set as for a zero value.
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
                        // Returning to this function's own resume point restarts the epilogue loop
                        // instead of leaving.
                        if ((__popLR & ~1u) == (0x020a662cu)) continue;
                        // Unsigned range test for 0x020a6602 through 0x020a6633. Other addresses
                        // inside the body cannot be resumed and throw a jump error.
                        if (((__popLR & ~1u) - 0x020a6602u) < 0x32u) {
                            throw Recomp.JumpError("FUN_020A6600", 0x020a662eu, __popLR);
                        }
                        uint __savedR14_2 = ctx.R14;
                        // Addresses outside the function are run as an indirect jump, followed by
                        // a TailJump that gets both the prior LR and the entry LR.
                        Recomp.IndirectJump(ctx, __popLR);
                        Recomp.TailJump(ctx, __savedR14_2, __savedR14);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20u | ((__popLR & 1u) << 5), 0xff);
            }
        }
    }
}
