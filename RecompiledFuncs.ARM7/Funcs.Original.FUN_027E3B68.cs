/*
 * Checks R5 as a signed number against 2, and when it is below 2 hands off to static_2_027E3B24.
 * Otherwise it calls FUN_027E2CB0, then FUN_027E379C, and FUN_027E349C only when the halfword at
 * R8+494 is zero, each with R0 = SP+12. After each call the halfword at offset 4 of the returned
 * R0 decides the path: nonzero tail-calls FUN_027E3A6C with a code in R0, and zero continues. On
 * success it stores 2 at R8 and R6 at R8+408, calls FUN_027E1730 and tail-calls FUN_027E3C44. Each
 * call records its return address so that a pending resume or an unwind can re-enter at the label
 * after it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E3B68(RecompContext ctx) {
            Recomp.NoteEntry(41827176u);
            // The low bit of R14 marks Thumb state, so it is cleared to get the plain return
            // address passed to each TailJump.
            uint ra = ctx.R14 & 0xFFFFFFFEu;
            // A matching pending address enters at its label instead of the start. For labels that
            // follow a call, the address is the R14 set before that call, e.g. 41827260u for
            // resume_2.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41827248u)) goto resume_1;
                if (Recomp.TakePendingResume(41827260u)) goto resume_2;
                if (Recomp.TakePendingResume(41827280u)) goto resume_3;
                if (Recomp.TakePendingResume(41827288u)) goto resume_4;
                if (Recomp.TakePendingResume(41827308u)) goto resume_5;
                if (Recomp.TakePendingResume(41827336u)) goto resume_6;
                if (Recomp.TakePendingResume(41827356u)) goto resume_7;
                if (Recomp.TakePendingResume(41827364u)) goto resume_8;
                if (Recomp.TakePendingResume(41827380u)) goto resume_9;
            }
            // The entry block's cycles are charged first, and scheduler events are handled once
            // the count reaches NextEvent, before any register work.
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 41827176u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41827176u);
            }
            uint n = ctx.R5;
            uint v = 2u;
            // Mirrors ARM CMP R5,#2, where N != V means R5 < 2 as signed. R5 = 1 gives r =
            // 0xFFFFFFFF, N true and V false, so it branches. R5 = 2 gives r = 0 with both false,
            // so it falls through. R5 = 0x80000000 gives N false and V true, so it branches.
            uint r = n - v;
            ctx.N = (int)(r) < 0;
            ctx.Z = r == 0;
            ctx.C = n >= v;
            ctx.V = (int)((n ^ v) & (n ^ r)) < 0;
            uint addr;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 22;
                // R14 is kept as it stood before the handoff and is given to TailJump alongside
                // the stripped ra.
                addr = ctx.R14;
                Funcs.static_2_027E3B24(ctx);  // tail call
                Recomp.TailJump(ctx, addr, ra);
                return;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
        resume_1:
            Scheduler.Cycles += 12;
            // R0 = SP+12 and R1 = 1 are passed in the first two argument registers.
            ctx.R0 = ctx.R13 + 12;
            ctx.R1 = 1u;
            Scheduler.Cycles += 22;
            // The same address goes to R14, PushActiveCall and TryResumeAt, so an unwind inside
            // FUN_027E2CB0 can resume at resume_2.
            ctx.R14 = 41827260u;
            Recomp.PushActiveCall(41827260u);
            Funcs.FUN_027E2CB0(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, failing to resume here leaves the function before
            // any later state is touched.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827260u)) return;
        resume_2:
            Scheduler.Cycles += 14;
            // The callee's R0 is used as a pointer. A zero halfword at offset 4 continues;
            // anything else ends through FUN_027E3A6C with R0 = 0.
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint v_1 = ctx.R1;
            uint v_2 = 0u;
            uint r_1 = v_1 - v_2;
            ctx.N = (int)(r_1) < 0;
            ctx.Z = r_1 == 0;
            ctx.C = v_1 >= v_2;
            ctx.V = (int)((v_1 ^ v_2) & (v_1 ^ r_1)) < 0;
            uint addr_1;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            }
            else {
                Scheduler.Cycles += 8;
                ctx.R0 = 0u;
                Scheduler.Cycles += 22;
                addr_1 = ctx.R14;
                Funcs.FUN_027E3A6C(ctx);  // tail call
                Recomp.TailJump(ctx, addr_1, ra);
                return;
            }
        resume_3:
            Scheduler.Cycles += 8;
            // Only R0 = SP+12 is set. R1 still holds the halfword read above, which is zero on
            // this path.
            ctx.R0 = ctx.R13 + 12;
            Scheduler.Cycles += 22;
            ctx.R14 = 41827288u;
            Recomp.PushActiveCall(41827288u);
            Funcs.FUN_027E379C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827288u)) return;
        resume_4:
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint v_3 = ctx.R1;
            uint v_4 = 0u;
            uint r_2 = v_3 - v_4;
            ctx.N = (int)(r_2) < 0;
            ctx.Z = r_2 == 0;
            ctx.C = v_3 >= v_4;
            ctx.V = (int)((v_3 ^ v_4) & (v_3 ^ r_2)) < 0;
            uint addr_2;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            }
            else {
                Scheduler.Cycles += 10;
                // On this failure path the word read from 41827432u, not 0, is passed to
                // FUN_027E3A6C.
                ctx.R0 = Loads.Word(41827432u);
                Scheduler.Cycles += 22;
                addr_2 = ctx.R14;
                Funcs.FUN_027E3A6C(ctx);  // tail call
                Recomp.TailJump(ctx, addr_2, ra);
                return;
            }
        resume_5:
            Scheduler.Cycles += 14;
            Scheduler.Cycles += 4;
            // The offset is 256 + 238 = 494 from R8. A nonzero halfword there skips FUN_027E349C
            // and its store and goes straight to resume_8.
            ctx.R0 = ctx.R8 + 256;
            ctx.R0 = Loads.Halfword(ctx.R0 + 238);
            uint v_5 = ctx.R0;
            uint v_6 = 0u;
            uint r_3 = v_5 - v_6;
            ctx.N = (int)(r_3) < 0;
            ctx.Z = r_3 == 0;
            ctx.C = v_5 >= v_6;
            ctx.V = (int)((v_5 ^ v_6) & (v_5 ^ r_3)) < 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 22;
                goto resume_8;
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R13 + 12;
            // R11 is the second argument, and it is also the value stored at R8+494 if the check
            // after the call passes.
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 22;
            ctx.R14 = 41827336u;
            Recomp.PushActiveCall(41827336u);
            Funcs.FUN_027E349C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827336u)) return;
        resume_6:
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            uint v_7 = ctx.R1;
            uint v_8 = 0u;
            uint r_4 = v_7 - v_8;
            ctx.N = (int)(r_4) < 0;
            ctx.Z = r_4 == 0;
            ctx.C = v_7 >= v_8;
            ctx.V = (int)((v_7 ^ v_8) & (v_7 ^ r_4)) < 0;
            uint addr_3;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            }
            else {
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(41827436u);
                Scheduler.Cycles += 22;
                addr_3 = ctx.R14;
                Funcs.FUN_027E3A6C(ctx);  // tail call
                Recomp.TailJump(ctx, addr_3, ra);
                return;
            }
        resume_7:
            Scheduler.Cycles += 22;
            ctx.R0 = ctx.R8 + 256;
            // Reached only when R8+494 held zero and FUN_027E349C's result had zero at offset 4.
            // Storing a nonzero R11 here makes a later run with the same R8 skip that call.
            Memory.Write16(ctx.R0 + 238, (ushort)ctx.R11);
        resume_8:
            Scheduler.Cycles += 44;
            // Common success tail: halfword 2 at R8 and word R6 at R8+408 are written before
            // FUN_027E1730. FUN_027E3C44 then reads R11 and R6 from their registers.
            ctx.R0 = 2u;
            Memory.Write16(ctx.R8, (ushort)ctx.R0);
            Memory.Write32(ctx.R8 + 408, ctx.R6);
            Scheduler.Cycles += 22;
            ctx.R14 = 41827380u;
            Recomp.PushActiveCall(41827380u);
            Funcs.FUN_027E1730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827380u)) return;
        resume_9:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            uint addr_4 = ctx.R14;
            Funcs.FUN_027E3C44(ctx);  // tail call
            Recomp.TailJump(ctx, addr_4, ra);
            return;
        }
    }
}
