/*
 * Runs a Thumb routine that copies its R0 argument to R4, calls FUN_020A532C, and fills a 16-byte
 * block on the stack with that call's result and the argument. It passes the block's address to
 * FUN_02032D04 three times, with selectors 0, 1 and 2 in R1, and then hands the three results to
 * FUN_020CCBF0 before returning 0. Every call sits between PushActiveCall and PopActiveCall and is
 * followed by a label, so a pending resume at entry can jump straight back to that point and an
 * unwind can leave early. Cycle costs build up in Scheduler.Cycles block by block, and events run
 * once the count reaches Scheduler.NextEvent.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020573F0(RecompContext ctx) {
            Recomp.NoteEntry(0x20573F0);
            // This is the caller's return address with its Thumb bit cleared; the epilogue
            // compares the popped return address with it to tell a normal return from any other
            // jump.
            uint returnHandlerCPSR = ctx.R14 & 4294967294u;
            // On a resume the prologue is skipped and control lands right after the matching call,
            // because the frame and saved registers already exist; only these five return points
            // are accepted.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20573FA)) goto L_20573fa;
                if (Recomp.TakePendingResume(0x205740C)) goto L_205740c;
                if (Recomp.TakePendingResume(0x2057416)) goto L_2057416;
                if (Recomp.TakePendingResume(0x2057420)) goto L_2057420;
                if (Recomp.TakePendingResume(0x205742A)) goto L_205742a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20573e0, 5, true);
            Recomp.NoteBlock(ctx, 0x20573F0);
            // Pending scheduler events run at the start of the block once the cycle count has
            // reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20573F0);
            }
            uint sp_20573f0 = ctx.R13;
            uint sp_20573f2 = sp_20573f0 - 0x10;

            // R4, R5, R6 and the return address are saved in ascending order below the incoming
            // stack pointer, and the epilogue reads them back from the same offsets.
            Memory.Write32(sp_20573f2, ctx.R4);
            Memory.Write32(sp_20573f2 + 0x4, ctx.R5);
            Memory.Write32(sp_20573f2 + 0x8, ctx.R6);
            Memory.Write32(sp_20573f2 + 0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_20573f2, 4, true);

            // The stack pointer drops 0x10 for the save area and another 0x10 for a local block of
            // four words.
            ctx.R13 = sp_20573f0 - 0x10;
            ctx.R13 -= 0x10;
            uint lr_219009c = ctx.R0;
            // The copy of R0 into R4 is modelled as adding zero, so N and Z follow the value while
            // C and V always come out clear: the sum equals the operand, so it is never below it
            // and both XOR terms are zero.
            uint result_219009c = (uint)(lr_219009c + 0);
            ctx.N = (int)result_219009c < 0;
            ctx.Z = result_219009c == 0;
            ctx.C = result_219009c < lr_219009c;
            ctx.V = (int)((lr_219009c ^ result_219009c) & ((uint)0 ^ result_219009c)) < 0;
            ctx.R4 = result_219009c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            // R14 gets the return address with bit 0 set, so the callee comes back in Thumb state
            // to the label just after the call.
            ctx.R14 = 0x20573FB;
            Recomp.PushActiveCall(0x20573FA);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress the function returns at once, unless the unwinder
            // chooses this return point to continue from.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20573FA)) { return; }
L_20573fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20573e0, 3, true) + CPUTiming.FetchCycles(0x2057400, 6, true);
            // R6 keeps the block's address, and all three FUN_02032D04 calls receive it as their
            // first argument.
            ctx.R6 = ctx.R13;
            // The block is filled as {result, argument, result, argument}: FUN_020A532C's result
            // goes to offsets 0 and 8, and the original R0 (held in R4) goes to 4 and 0xC.
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint lr_21900ac = ctx.R6;
            uint result_21900b0 = (uint)(lr_21900ac + 0);
            ctx.C = result_21900b0 < lr_21900ac;
            ctx.V = (int)((lr_21900ac ^ result_21900b0) & ((uint)0 ^ result_21900b0)) < 0;
            ctx.R0 = result_21900b0;
            // Selector 0 goes to R1, and the flags it sets replace the N and Z left by the address
            // copy above.
            uint result_21900b8 = 0;
            ctx.N = (int)result_21900b8 < 0;
            ctx.Z = result_21900b8 == 0;
            ctx.R1 = result_21900b8;
            Memory.Write32(ctx.R13 + 0xc, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x205740D;
            Recomp.PushActiveCall(0x205740C);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205740C)) { return; }
L_205740c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057400, 5, true);
            // The first result is parked in R5 before R0 is reused for the block address.
            ctx.R5 = ctx.R0;
            uint lr_21900c8 = ctx.R6;
            uint result_21900cc = (uint)(lr_21900c8 + 0);
            ctx.C = result_21900cc < lr_21900c8;
            ctx.V = (int)((lr_21900c8 ^ result_21900cc) & ((uint)0 ^ result_21900cc)) < 0;
            ctx.R0 = result_21900cc;
            uint result_21900d4 = 1;
            ctx.N = (int)result_21900d4 < 0;
            ctx.Z = result_21900d4 == 0;
            ctx.R1 = result_21900d4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2057417;
            Recomp.PushActiveCall(0x2057416);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057416)) { return; }
L_2057416:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057400, 5, true);
            // The second result takes over R4, because the original argument is already stored in
            // the block.
            ctx.R4 = ctx.R0;
            uint lr_21900e4 = ctx.R6;
            uint result_21900e8 = (uint)(lr_21900e4 + 0);
            ctx.C = result_21900e8 < lr_21900e4;
            ctx.V = (int)((lr_21900e4 ^ result_21900e8) & ((uint)0 ^ result_21900e8)) < 0;
            ctx.R0 = result_21900e8;
            uint result_21900f0 = 2;
            ctx.N = (int)result_21900f0 < 0;
            ctx.Z = result_21900f0 == 0;
            ctx.R1 = result_21900f0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2057421;
            Recomp.PushActiveCall(0x2057420);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057420)) { return; }
L_2057420:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057420, 5, true);
            // The three results are lined up as R0 = first, R1 = second and R2 = third for
            // FUN_020CCBF0.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint lr_2190100 = ctx.R4;
            uint result_2190104 = (uint)(lr_2190100 + 0);
            ctx.N = (int)result_2190104 < 0;
            ctx.Z = result_2190104 == 0;
            ctx.C = result_2190104 < lr_2190100;
            ctx.V = (int)((lr_2190100 ^ result_2190104) & ((uint)0 ^ result_2190104)) < 0;
            ctx.R1 = result_2190104;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ccbf0, true);
            ctx.R14 = 0x205742B;
            Recomp.PushActiveCall(0x205742A);
            Funcs.FUN_020CCBF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205742A)) { return; }
L_205742a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2057420, 3, true);
            uint lr_2190118 = 0;
            ctx.N = (int)lr_2190118 < 0;
            ctx.Z = lr_2190118 == 0;
            ctx.R0 = lr_2190118;
            // The local block is freed first, then R4 to R6 are restored from the save area, and
            // the saved return address becomes the next PC.
            ctx.R13 += 0x10;
            uint lr_2190124 = ctx.R13;
            uint sp_2190124 = lr_2190124;
            ctx.R4 = Memory.Read32(sp_2190124);
            ctx.R5 = Memory.Read32(sp_2190124 + 0x4);
            ctx.R6 = Memory.Read32(sp_2190124 + 0x8);
            uint pc_205742e = Memory.Read32(sp_2190124 + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2190124, 4, false);
            ctx.R13 = lr_2190124 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_205742e, (pc_205742e & 1) != 0);
            // A popped address that differs from the entry return address counts as a jump. If it
            // falls inside this function's body, from 0x20573F2 to 0x205742F, it raises an error
            // because no label here matches it; any other address leaves through IndirectJump and
            // then TailJump. Because the subtraction is unsigned, lower addresses wrap: 0x20573E0
            // gives 0xFFFFFFEE, which is out of range.
            if ((pc_205742e & 4294967294u) != returnHandlerCPSR) {
                if ((pc_205742e & 0xFFFFFFFEu) - 0x20573f2 < 0x3e) {
                    throw Recomp.JumpError("FUN_020573F0", 0x205742E, pc_205742e);
                }
                uint tailLR = ctx.R14;
                Recomp.IndirectJump(ctx, pc_205742e);
                Recomp.TailJump(ctx, tailLR, returnHandlerCPSR);
            }
            // The T bit (bit 5) is copied from bit 0 of the return address: an odd return
            // address returns in Thumb state, an even one in ARM.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc_205742e & 1u) << 5), 255);
        }
    }
}
