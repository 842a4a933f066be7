/*
 * Saves R4 and the link value, calls FUN_020250AC with the incoming R0, then returns that same
 * incoming R0 rather than whatever the callee leaves in R0. R4 carries the pointer across the call
 * and is restored from the stack on exit, and SP ends where it started.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // 0x0205c48c - 0x0205c498
        public static void FUN_0205C48C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205C48C);
            // Kept with bit 0 cleared so that it compares equal to a popped Thumb return address
            // that has bit 0 set.
            uint ret = ctx.R14 & ~1U; // Caller return address

            // Only one resume point exists, just after the call, so a re-entry after an unwind
            // skips straight to restoring R0 and returning.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205C494))
                    goto resume_0205C494;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C480, 0x4, true);

            // ─── Compiled block: 0x0205C48C–0x0205C494 (prologue) ───
            // push {r4,r14}
            Recomp.NoteBlock(ctx, 0x0205C48C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C48C);
            {
                uint sp_0205C48C = ctx.R13;
                // Two words go below SP, R4 at the lower address and the link value 4 bytes above
                // it, matching the reads in the epilogue.
                uint ea_0205C48C = sp_0205C48C - 0x8;
                Memory.Write32(ea_0205C48C + 0x0, ctx.R4);
                Memory.Write32(ea_0205C48C + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0205C48C, 2, true); // push (2 regs)
                ctx.R13 = sp_0205C48C - (0x8);
            }

            // add r4,r0,#0x0
            {
                uint _opL = ctx.R0;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R4 = _add_result;
            }

            // bl 0x020250ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x0205C495;
            Recomp.PushActiveCall(0x0205C494);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            // When the callee unwinds and resumption is not here, the method returns with its
            // frame still on the guest stack and R0 not yet restored.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C494))
                return;
        resume_0205C494:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205C480, 0x2, true);

            // add r0,r4,#0x0
            {
                // Copying R4 back makes the pointer given on entry the result; as with any add of
                // zero, the flag updates leave C and V false.
                uint _opL = ctx.R4;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R0 = _add_result;
            }

            // ─── Compiled block: 0x0205C494–0x0205C498 (epilogue) ───
            // pop {r4,r14}
            {
                uint sp_0205C496 = ctx.R13;
                uint ea_0205C496 = sp_0205C496;
                ctx.R4 = Memory.Read32(ea_0205C496 + 0x0);
                uint _pop_last = Memory.Read32(ea_0205C496 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0205C496, 2, false); // pop (2 regs)
                ctx.R13 = sp_0205C496 + (0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_last, (_pop_last & 1) != 0);
                if ((_pop_last & ~1U) != ret)
                {
                    // A popped address in the span 0x0205C48E to 0x0205C497 raises JumpError
                    // because there is no label to continue at; other differing addresses are
                    // followed through IndirectJump and TailJump.
                    if ((_pop_last & ~1U) >= 0x0205C48E && (_pop_last & ~1U) < 0x0205C498)
                        throw Recomp.JumpError("FUN_0205C48C", 0x0205C496, _pop_last);
                    uint _curRet = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_last);
                    Recomp.TailJump(ctx, _curRet, ret);
                }
                // The CPSR T bit (bit 5) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_pop_last & 1U) << 5), 0xFF);
            }
        }

    }
}
