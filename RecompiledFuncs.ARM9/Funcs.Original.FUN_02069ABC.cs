/*
 * Emulates a Thumb routine that saves r4 and r14, keeps r0 in r4, and calls FUN_0205799C with that
 * same r0. It then returns the entry r0 unchanged. The single resume point follows the call, so a
 * resume pending at 0x02069AC4 skips the prologue and the call. It goes straight to restoring r0
 * and popping the frame pushed by the interrupted run.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069ABC(RecompContext ctx) {
            Recomp.NoteEntry(0x02069ABC);
            var __return = ctx.R14 & ~1u;

            // Resume from mid-function call (instance #1)
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069AC4)) {

                // Block at 0x02069ABC
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AA0, 0x2, true) + CPUTiming.FetchCycles(0x02069AC0, 0x2, true);
                Recomp.NoteBlock(ctx, 0x02069ABC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069ABC);

                //  0x02069ABC: STMDB        sp!,{ r4 r14 }
                {
                    uint addr = ctx.R13;
                    uint newBase = addr - 8u;
                    Memory.Write32(newBase + 0x0, ctx.R4);
                    Memory.Write32(newBase + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newBase, 2, true);
                    ctx.R13 = addr - 8u;
                }

                //  0x02069ABE: ADD          r4,r0,#0x0
                {
                    // Copying r0 with an ADD of 0 sets N and Z from the value; C and V always come
                    // out clear.
                    uint op1 = ctx.R0;
                    uint op2 = 0u;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                    ctx.R4 = result;
                }

                //  0x02069AC0: BL           FUN_0205799c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                // The return address has bit 0 set for Thumb state; PushActiveCall records it
                // without that bit.
                ctx.R14 = 0x02069AC5u;
                Recomp.PushActiveCall(0x02069AC4);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at 0x02069AC4, the function
                // returns with its frame still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069AC4)) return;
            }

            //  0x02069AC4: ADD          r0,r4,#0x0
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02069AC0, 0x2, true);
            {
                // r0 is reloaded from r4, so the callee's r0 is dropped and the entry argument is
                // returned.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069AC6: LDMIA        sp!,{ r4 r14 }
            uint newLr;
            {
                // r4 is restored, and the saved link value is held in newLr for the check below.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0x0);
                newLr = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                if ((newLr & ~1u) != __return) {
                    // Popped addresses from 0x02069ABE up to 0x02069AC8 exclusive lie inside this
                    // routine, so they raise JumpError instead of being followed.
                    if (((newLr & ~1u) >=  0x02069ABEu) & ((newLr & ~1u) <  0x02069AC8u))
                        throw Recomp.JumpError("FUN_02069ABC", 0x02069AC6u, newLr);
                    uint linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, newLr);
                    Recomp.TailJump(ctx, linkTarget, __return);
                }
            }
            // The Thumb bit is set from bit 0 of the popped link value.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((newLr & 0x1u) << 5), 0xFF);
        }
    }
}
