/*
 * Runs a Thumb routine on ctx that saves R3–R5 and R14 and reserves a 16-byte local block. It
 * calls FUN_020A532C with the incoming R0, which is kept in R4. The block gets that result at
 * offsets 0 and 8 and the incoming R0 at offsets 4 and 12. FUN_02032D04 is then called on the
 * block twice, first with R1 = 0 and then with R1 = 1. The two results go to FUN_0205EAEC as R0
 * and R1, and the routine returns 0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02039278(RecompContext ctx) {
            const uint saveRestore = 0x02039278u;
            Recomp.NoteEntry(saveRestore);
            // Bit 0 is dropped so this value can be compared with the popped return address in the
            // epilogue.
            var returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A resume enters at the label after the interrupted call. The prologue is skipped
            // because the frame already sits on the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02039282u)) goto L_02039282;
                if (Recomp.TakePendingResume(0x02039294u)) goto L_02039294;
                if (Recomp.TakePendingResume(0x0203929Eu)) goto L_0203929E;
                if (Recomp.TakePendingResume(0x020392A6u)) goto L_020392A6;
            }
            Cycles += FetchCycles(0x02039260u, 4, true) + FetchCycles(0x02039280u, 1, true);
            Recomp.NoteBlock(ctx, 0x02039278u);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02039278u); }
            var r13 = ctx.R13;
            // Stores R3 at SP-16 up through R14 at SP-4; the epilogue pops the same four slots.
            var r13_0004 = r13 - 16u;
            Write32(r13_0004, ctx.R3);
            Write32(r13_0004 + 4u, ctx.R4);
            Write32(r13_0004 + 8u, ctx.R5);
            Write32(r13_0004 + 12u, ctx.R14);
            Cycles -= SequentialSaving(r13_0004, 4, true);
            ctx.R13 = r13 - 16u;
            // Reserves the 16-byte local block that both FUN_02032D04 calls receive.
            ctx.R13 = ctx.R13 - 16u;
            var r0 = ctx.R0;
            var r0_0001 = 0u;
            var _0k = r0 + r0_0001;
            ctx.N = (int)_0k < 0;
            ctx.Z = _0k == 0u;
            ctx.C = _0k < r0;
            ctx.V = (int)((r0 ^ _0k) & (r0_0001 ^ _0k)) < 0;
            ctx.R4 = _0k;
            Cycles += JumpCycles(0x020a532c, true);
            // The return address has the Thumb bit set, and the same site is registered for
            // unwinding and resuming.
            ctx.R14 = 0x02039282u + 1u;
            Recomp.PushActiveCall(0x02039282u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039282u)) return;
            L_02039282:
            Cycles += FetchCycles(0x02039280u, 9, true);
            // R5 keeps the block address across both FUN_02032D04 calls, because each call
            // replaces R0 and R1.
            ctx.R5 = ctx.R13;
            Write32(ctx.R13 + 8u, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            var r5 = ctx.R5;
            var r0_0003 = 0u;
            var _1k = r5 + r0_0003;
            ctx.C = _1k < r5;
            ctx.V = (int)((r5 ^ _1k) & (r0_0003 ^ _1k)) < 0;
            ctx.R0 = _1k;
            var r1_0005 = 0u;
            ctx.N = (int)r1_0005 < 0;
            ctx.Z = r1_0005 == 0u;
            ctx.R1 = r1_0005;
            Write32(ctx.R13 + 12u, ctx.R4);
            Write32(ctx.R13 + 4u, ctx.R4);
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02039294u + 1u;
            Recomp.PushActiveCall(0x02039294u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039294u)) return;
            L_02039294:
            Cycles += FetchCycles(0x02039280u, 5, true);
            // The first result moves into R4. The incoming argument it held is already stored in
            // the block.
            ctx.R4 = ctx.R0;
            var r4_0005 = ctx.R5;
            var r1_0006 = 0u;
            var _2k = r4_0005 + r1_0006;
            ctx.C = _2k < r4_0005;
            ctx.V = (int)((r4_0005 ^ _2k) & (r1_0006 ^ _2k)) < 0;
            ctx.R0 = _2k;
            var r1_0009 = 1u;
            ctx.N = (int)r1_0009 < 0;
            ctx.Z = r1_0009 == 0u;
            ctx.R1 = r1_0009;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x0203929Eu + 1u;
            Recomp.PushActiveCall(0x0203929Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203929Eu)) return;
            L_0203929E:
            Cycles += FetchCycles(0x02039280u, 1, true) + FetchCycles(0x020392A0u, 3, true);
            // FUN_0205EAEC gets R0 = the result of the R1 = 0 call and R1 = the result of the R1 =
            // 1 call.
            var r1_0008 = ctx.R0;
            ctx.R1 = r1_0008;
            var r4_0007 = ctx.R4;
            var r0_0012 = 0u;
            var _3k = r4_0007 + r0_0012;
            ctx.N = (int)_3k < 0;
            ctx.Z = _3k == 0u;
            ctx.C = _3k < r4_0007;
            ctx.V = (int)((r4_0007 ^ _3k) & (r0_0012 ^ _3k)) < 0;
            ctx.R0 = _3k;
            Cycles += JumpCycles(0x0205eaec, true);
            ctx.R14 = 0x020392A6u + 1u;
            Recomp.PushActiveCall(0x020392A6u);
            Funcs.FUN_0205EAEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020392A6u)) return;
            L_020392A6:
            Cycles += 1 + FetchCycles(0x020392A0u, 3, true);
            var r1_0019 = 0u;
            ctx.N = (int)r1_0019 < 0;
            ctx.Z = r1_0019 == 0u;
            ctx.R0 = r1_0019;
            // Frees the local block, then pops R3, R4, R5 and the return address from the slots
            // written in the prologue.
            ctx.R13 = ctx.R13 + 16u;
            r13 = ctx.R13;
            var r13_005c = r13;
            ctx.R3 = Read32(r13_005c);
            ctx.R4 = Read32(r13_005c + 0x4);
            ctx.R5 = Read32(r13_005c + 0x8);
            var r14 = Read32(r13_005c + 0xc);
            Cycles -= SequentialSaving(r13_005c, 4, false);
            ctx.R13 = r13 + 16u;
            Cycles += JumpCycles(r14, (r14 & 1u) != 0);
            // A different popped address between 0x0203927A and 0x0203927A + 50 = 0x020392AC has
            // no label to continue at, so it raises JumpError. Addresses outside that range go
            // through IndirectJump and then TailJump.
            if ((r14 & 0xFFFFFFFEu) != returnAddress) {
                if ((r14 & 0xFFFFFFFEu) - 0x0203927Au < 50u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02039278", 0x020392AAu, r14);
                }
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // Sets the Thumb state bit (CPSR bit 5) from bit 0 of the popped address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (r14 & 1u) << 5, 255);
        }
    }
}
