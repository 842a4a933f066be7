/*
 * Emulates a short Thumb routine that saves r4 and r14 and keeps the incoming r0 in r4. It calls
 * FUN_0202FAB8 with r0 + 0x1C, then FUN_020250AC and FUN_0205799C, each with the saved r0, and
 * returns that same r0. Every call is bracketed by PushActiveCall/PopActiveCall and followed by an
 * unwinding check, so a pending resume can re-enter at the matching resume_ label and carry on
 * after that call. Cycle costs are added to Scheduler.Cycles before each block and call, and
 * pending events are checked once, at entry.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069A7C(RecompContext ctx) {
            Recomp.NoteEntry(0x02069A7C);
            // __return is the caller's return address with bit 0, the Thumb state bit, cleared, so
            // it can be compared with the popped link value whatever the mode.
            var __return = ctx.R14 & ~1u;

            // Resume from mid-function call (instance #1)
            if (Recomp.HasPendingResume) {
                // Each TakePendingResume tests one call-return address. A match jumps past the
                // prologue to the code after that call, reusing the stack frame pushed by the
                // interrupted run.
                if (Recomp.TakePendingResume(0x02069A86)) goto resume_0x02069A86;
                if (Recomp.TakePendingResume(0x02069A8C)) goto resume_0x02069A8C;
                if (Recomp.TakePendingResume(0x02069A92)) goto resume_0x02069A92;
            }

            // Block at 0x02069A7C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069A60, 0x2, true) + CPUTiming.FetchCycles(0x02069A80, 0x3, true);
            Recomp.NoteBlock(ctx, 0x02069A7C);
            // Events run only when the accumulated cycle count has reached the scheduler's next
            // deadline.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069A7C);

            //  0x02069A7C: STMDB        sp!,{ r4 r14 }
            {
                // Both registers are stored below the current stack pointer, lowest register at
                // the lowest address, and only then is r13 lowered by 8. For example, sp =
                // 0x02100000 puts r4 at 0x020FFFF8 and r14 at 0x020FFFFC.
                uint addr = ctx.R13;
                uint newBase = addr - 8u;
                Memory.Write32(newBase + 0x0, ctx.R4);
                Memory.Write32(newBase + 0x4, ctx.R14);
                // The saving reported for two sequential word stores is taken back off the cycle
                // count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newBase, 2, true);
                ctx.R13 = addr - 8u;
            }

            //  0x02069A7E: MOV          r4,r0
            ctx.R4 = ctx.R0;

            //  0x02069A80: ADD          r0,r0,#0x1c
            {
                uint op1 = ctx.R0;
                uint op2 = 28u;
                uint result = op1 + op2;
                // Flags follow ADD rules: C is the unsigned carry, seen as the wrapped result
                // being smaller than op1. V is set when both operands share a sign that the result
                // lacks. For example, r0 = 0xFFFFFFF0 gives 0x0000000C with C set.
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069A82: BL           FUN_0202fab8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAB8, true);
            // r14 gets the return address with bit 0 set to mark Thumb state; the active-call
            // address pushed beside it is the same address without that bit.
            ctx.R14 = 0x02069A87u;
            Recomp.PushActiveCall(0x02069A86);
            Funcs.FUN_0202FAB8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the function
            // returns at once, leaving its stack frame pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069A86)) return;
            resume_0x02069A86:

            //  0x02069A86: ADD          r0,r4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069A80, 0x3, true);
            {
                // r0 gets the saved argument back for the next call. Because op2 is 0, C and V
                // always come out clear.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069A88: BL           FUN_020250ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x02069A8Du;
            Recomp.PushActiveCall(0x02069A8C);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069A8C)) return;
            resume_0x02069A8C:

            //  0x02069A8C: ADD          r0,r4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069A80, 0x3, true);
            {
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069A8E: BL           FUN_0205799c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02069A93u;
            Recomp.PushActiveCall(0x02069A92);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069A92)) return;
            resume_0x02069A92:

            //  0x02069A92: ADD          r0,r4,#0x0
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02069A80, 0x2, true);
            {
                // r0 is set to the saved argument again, and this becomes the function's return
                // value.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069A94: LDMIA        sp!,{ r4 r14 }
            uint newLr;
            {
                // The saved link value goes into newLr rather than r14, so it can be checked
                // against __return before control leaves.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0x0);
                newLr = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                // A popped address that differs from __return raises JumpError if it lies inside
                // this routine's own body. Any other address is followed with IndirectJump, then
                // TailJump with the current r14 and __return.
                if ((newLr & ~1u) != __return) {
                    if (((newLr & ~1u) >=  0x02069A7Eu) & ((newLr & ~1u) <  0x02069A96u))
                        throw Recomp.JumpError("FUN_02069A7C", 0x02069A94u, newLr);
                    uint linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, newLr);
                    Recomp.TailJump(ctx, linkTarget, __return);
                }
            }
            // CPSR bit 5, the Thumb bit, is cleared and then set again from bit 0 of the return
            // address. For example, the return address = 0x02069A93 sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((newLr & 0x1u) << 5), 0xFF);
        }
    }
}
