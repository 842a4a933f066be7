/*
 * Runs a Thumb routine that keeps its R0 argument in R4 across a call to FUN_020A532C, then lays
 * out a 16-byte stack block holding that call's result at offsets 0 and 8 and the argument at 4
 * and 0xC. The block's address and selector 0 go to FUN_02032D04, whose return value is passed
 * straight on in R0 to FUN_020CCDF4, and the function returns 0. Each call has a resume label
 * after it, so the entry dispatch can return to any of the three points.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02057458(RecompContext ctx) {
            Recomp.NoteEntry(0x2057458);
            // The caller's return address with bit 0 cleared is kept to tell an ordinary return
            // from a jump in the epilogue.
            uint returnHandlerCPSR = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2057462)) goto L_2057462;
                if (Recomp.TakePendingResume(0x2057474)) goto L_2057474;
                if (Recomp.TakePendingResume(0x2057478)) goto L_2057478;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057440, 4, true) + CPUTiming.FetchCycles(0x2057460, 1, true);
            Recomp.NoteBlock(ctx, 0x2057458);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2057458);
            }
            uint sp_2057458 = ctx.R13;
            uint sp_205745a = sp_2057458 - 0x8;

            // The save area holds R4 at the lower word and the return address above it, the order
            // the epilogue reads them back.
            Memory.Write32(sp_205745a, ctx.R4);
            Memory.Write32(sp_205745a + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_205745a, 2, true);

            // Two separate decrements reserve 8 bytes for the saved registers and 16 for the local
            // block.
            ctx.R13 = sp_2057458 - 0x8;
            ctx.R13 -= 0x10;
            uint lr_219009c = ctx.R0;
            // The register copy is done as an add of zero, which can neither carry nor overflow,
            // so C and V end up false.
            uint result_219009c = (uint)(lr_219009c + 0);
            ctx.N = (int)result_219009c < 0;
            ctx.Z = result_219009c == 0;
            ctx.C = result_219009c < lr_219009c;
            ctx.V = (int)((lr_219009c ^ result_219009c) & ((uint)0 ^ result_219009c)) < 0;
            ctx.R4 = result_219009c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            ctx.R14 = 0x2057463;
            Recomp.PushActiveCall(0x2057462);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057462)) { return; }
L_2057462:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057460, 9, true);
            // The block address goes through R1 into R0 as the first argument, and R1 is then
            // reused for selector 0.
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
            ctx.R14 = 0x2057475;
            Recomp.PushActiveCall(0x2057474);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057474)) { return; }
L_2057474:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057460, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ccdf4, true);
            ctx.R14 = 0x2057479;
            Recomp.PushActiveCall(0x2057478);
            Funcs.FUN_020CCDF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057478)) { return; }
L_2057478:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2057460, 3, true);
            uint lr_219016c = 0;
            ctx.N = (int)lr_219016c < 0;
            ctx.Z = lr_219016c == 0;
            ctx.R0 = lr_219016c;
            // Releasing the local block puts SP back at the save area, from which R4 and the
            // return address are read.
            ctx.R13 += 0x10;
            uint lr_2190178 = ctx.R13;
            uint sp_2190178 = lr_2190178;
            ctx.R4 = Memory.Read32(sp_2190178);
            uint pc_205747c = Memory.Read32(sp_2190178 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2190178, 2, false);
            ctx.R13 = lr_2190178 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_205747c, (pc_205747c & 1) != 0);
            // Any other popped address from 0x205745A to 0x205747D lies within this function but
            // matches none of its labels, so it raises a jump error; addresses outside that span
            // continue through IndirectJump and TailJump.
            if ((pc_205747c & 4294967294u) != returnHandlerCPSR) {
                if ((pc_205747c & 0xFFFFFFFEu) - 0x205745a < 0x24) {
                    throw Recomp.JumpError("FUN_02057458", 0x205747C, pc_205747c);
                }
                uint tailLR = ctx.R14;
                Recomp.IndirectJump(ctx, pc_205747c);
                Recomp.TailJump(ctx, tailLR, returnHandlerCPSR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc_205747c & 1u) << 5), 255);
        }
    }
}
