/*
 * Emulates a wrapper around FUN_02057784. The callee receives the caller's R1 as R0, the constant
 * 1 as R1, and the word at offset 4 of the object in R0 as R3, while R2 passes through. An
 * eight-byte frame holds R3 and R14 across the call, and the callee's R0 is returned unchanged. A
 * pending resume at 34279774 continues at the teardown after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 020b1150: push { r3, lr }
            public static void FUN_020B1150(RecompContext ctx) {
                Recomp.NoteEntry(34279760);
                uint tailTarget = (uint)(ctx.R14 & 0xFFFFFFFEu);
                if (Recomp.HasPendingResume) {
                    // The resumed path skips the push, so the frame built by the earlier entry
                    // must still be at R13.
                    if (Recomp.TakePendingResume(34279774)) goto L_020B1164;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34279744u, 7, true);
                // push { r3, lr }
                Recomp.NoteBlock(ctx, 34279760);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34279760);
                }
                // The frame puts R3 at R13-8 and R14 at R13-4, then lowers R13 by 8; the teardown
                // reads the same two slots.
                uint r13_local3_unseq_4 = ctx.R13;
                uint addr = r13_local3_unseq_4 - (uint)(8);
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = r13_local3_unseq_4 - (uint)(8);
                // mov r3, r0
                ctx.R3 = ctx.R0;
                // ldr r3, [r3, #4]
                ctx.R3 = Loads.Word(ctx.R3 + (uint)(4));
                // add r0, r1, #0
                uint a_17_unseq_30 = ctx.R1;
                // Adding zero to R1 leaves C and V false; the move of 1 just below sets N and Z.
                uint b_17_unseq_30 = (uint)(0);
                uint r_17_unseq_30 = a_17_unseq_30 + b_17_unseq_30;
                ctx.C = r_17_unseq_30 < a_17_unseq_30;
                ctx.V = ((int)(((a_17_unseq_30 ^ r_17_unseq_30) & (b_17_unseq_30 ^ r_17_unseq_30)))) < 0;
                ctx.R0 = r_17_unseq_30;
                // mov r1, #1
                uint t28un4 = (uint)(1);
                ctx.N = (int)t28un4 < 0;
                ctx.Z = t28un4 == 0u;
                ctx.R1 = t28un4;
                // bl FUN_02057784
                Scheduler.Cycles += CPUTiming.JumpCycles(33912708u, true);
                // The odd link value is resume point 34279774 plus one, carrying Thumb state for
                // the return.
                ctx.R14 = 34279775u;
                Recomp.PushActiveCall(34279774);
                Funcs.FUN_02057784(ctx);
                Recomp.PopActiveCall();
                // During unwinding the method exits here unless TryResumeAt accepts 34279774.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279774)) return;
            L_020B1164:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34279744u, 1, true);
                // ldr r3, [r13]
                uint r13_local15_unseq_39 = ctx.R13;
                // The saved R3 is restored and the saved R14 becomes the return target t14mjt,
                // then R13 goes back up by 8.
                uint addr2 = r13_local15_unseq_39;
                ctx.R3 = Memory.Read32(addr2);
                uint t14mjt = Memory.Read32(addr2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
                ctx.R13 = r13_local15_unseq_39 + (uint)(8);
                // ldr r14, [r13, #4]
                // add r13, r13, #8
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(t14mjt, (t14mjt & 1u) != 0u);
                if ((t14mjt & 0xFFFFFFFEu) != tailTarget) {
                    // Masked targets from 34279762 to 34279775 are inside this method and throw;
                    // other non-caller targets pass to IndirectJump and then TailJump.
                    if ((t14mjt & 0xFFFFFFFEu) - 34279762u < 14u) {
                        throw Recomp.JumpError("FUN_020B1150", 34279774, t14mjt);
                    }
                    {
                        uint tailLink = ctx.R14;
                        Recomp.IndirectJump(ctx, t14mjt);
                        Recomp.TailJump(ctx, tailLink, tailTarget);
                    }
                }
                // CPSR bit 5 is set from bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(t14mjt & 1u) << 5), 0xFF);
            }
        }
    }
}
