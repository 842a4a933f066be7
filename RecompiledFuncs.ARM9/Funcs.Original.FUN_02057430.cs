/*
 * Runs a Thumb routine that saves R4 and the return address, copies its R0 argument to R4 and
 * calls FUN_020A532C. It then stores the result and the argument in a 16-byte stack block as
 * {result, argument, result, argument}. It calls FUN_02032D04 with the block's address and
 * selector 0, passes that return value unchanged in R0 to FUN_020CCDE0, and returns 0. A label
 * follows each of the three calls so that a resume or an unwind can re-enter or leave the sequence
 * at that point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02057430(RecompContext ctx) {
            Recomp.NoteEntry(0x2057430);
            // This is the entry return address without bit 0, and the epilogue checks the popped
            // return address against it.
            uint returnHandlerCPSR = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x205743A)) goto L_205743a;
                if (Recomp.TakePendingResume(0x205744C)) goto L_205744c;
                if (Recomp.TakePendingResume(0x2057450)) goto L_2057450;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057420, 5, true);
            Recomp.NoteBlock(ctx, 0x2057430);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2057430);
            }
            uint sp_2057430 = ctx.R13;
            uint sp_2057432 = sp_2057430 - 0x8;

            // Only R4 and the return address are saved, so the save area is 8 bytes and the
            // 16-byte local block sits below it.
            Memory.Write32(sp_2057432, ctx.R4);
            Memory.Write32(sp_2057432 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2057432, 2, true);

            ctx.R13 = sp_2057430 - 0x8;
            ctx.R13 -= 0x10;
            uint lr_219009c = ctx.R0;
            // Adding zero leaves the value unchanged, so C and V are cleared, while N and Z
            // reflect the argument.
            uint result_219009c = (uint)(lr_219009c + 0);
            ctx.N = (int)result_219009c < 0;
            ctx.Z = result_219009c == 0;
            ctx.C = result_219009c < lr_219009c;
            ctx.V = (int)((lr_219009c ^ result_219009c) & ((uint)0 ^ result_219009c)) < 0;
            ctx.R4 = result_219009c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            ctx.R14 = 0x205743B;
            Recomp.PushActiveCall(0x205743A);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205743A)) { return; }
L_205743a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057420, 3, true) + CPUTiming.FetchCycles(0x2057440, 6, true);
            // R1 holds the block address only long enough to copy it into R0, and it is then
            // overwritten with selector 0.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint lr_21900ac = ctx.R1;
            uint result_21900b0 = (uint)(lr_21900ac + 0);
            ctx.C = result_21900b0 < lr_21900ac;
            ctx.V = (int)((lr_21900ac ^ result_21900b0) & ((uint)0 ^ result_21900b0)) < 0;
            ctx.R0 = result_21900b0;
            uint result_21900b8 = 0;
            ctx.N = (int)result_21900b8 < 0;
            ctx.Z = result_21900b8 == 0;
            ctx.R1 = result_21900b8;
            Memory.Write32(ctx.R13 + 0xc, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x205744D;
            Recomp.PushActiveCall(0x205744C);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205744C)) { return; }
L_205744c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057440, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ccde0, true);
            ctx.R14 = 0x2057451;
            Recomp.PushActiveCall(0x2057450);
            Funcs.FUN_020CCDE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057450)) { return; }
L_2057450:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2057440, 3, true);
            uint lr_2190118 = 0;
            ctx.N = (int)lr_2190118 < 0;
            ctx.Z = lr_2190118 == 0;
            ctx.R0 = lr_2190118;
            // The epilogue discards the local block, restores R4 from the first saved word and
            // takes the second as the return address, then releases the 8-byte save area.
            ctx.R13 += 0x10;
            uint lr_2190124 = ctx.R13;
            uint sp_2190124 = lr_2190124;
            ctx.R4 = Memory.Read32(sp_2190124);
            uint pc_2057454 = Memory.Read32(sp_2190124 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2190124, 2, false);
            ctx.R13 = lr_2190124 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_2057454, (pc_2057454 & 1) != 0);
            // A different return address between 0x2057432 and 0x2057455 has no label in this
            // function and raises a jump error; any address outside that range leaves through
            // IndirectJump and TailJump.
            if ((pc_2057454 & 4294967294u) != returnHandlerCPSR) {
                if ((pc_2057454 & 0xFFFFFFFEu) - 0x2057432 < 0x24) {
                    throw Recomp.JumpError("FUN_02057430", 0x2057454, pc_2057454);
                }
                uint tailLR = ctx.R14;
                Recomp.IndirectJump(ctx, pc_2057454);
                Recomp.TailJump(ctx, tailLR, returnHandlerCPSR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc_2057454 & 1u) << 5), 255);
        }
    }
}
