/*
 * Runs a Thumb routine on ctx that saves R4 and R14, reserves a 16-byte local block, and calls
 * FUN_020A532C with the incoming R0, which is kept in R4. The block gets that result at offsets 0
 * and 8 and the incoming R0 at offsets 4 and 12. FUN_02032D04 is called on the block with R1 = 0,
 * followed by FUN_0205E9AC on whatever registers that leaves. FUN_020A4490 then receives the
 * incoming R0, reloaded from the block, together with the FUN_0205E9AC result, and the routine
 * returns 1.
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
        public static void FUN_020392AC(RecompContext ctx) {
            const uint saveRestore = 0x020392acu;
            Recomp.NoteEntry(saveRestore);
            // Bit 0 is cleared so this value can be compared with the popped return address.
            var returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A resume enters at the label after the interrupted call, skipping the prologue whose
            // pushes are already on the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020392B6u)) goto L_020392B6;
                if (Recomp.TakePendingResume(0x020392C8u)) goto L_020392C8;
                if (Recomp.TakePendingResume(0x020392CCu)) goto L_020392CC;
                if (Recomp.TakePendingResume(0x020392D4u)) goto L_020392D4;
            }
            Cycles += FetchCycles(0x020392A0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020392acu);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x020392acu); }
            var r13 = ctx.R13;
            // Only R4 and R14 are pushed, with R4 at SP-8 and R14 at SP-4, so the epilogue
            // releases 8 bytes rather than 16.
            var r13_0004 = r13 - 8u;
            Write32(r13_0004, ctx.R4);
            Write32(r13_0004 + 4u, ctx.R14);
            Cycles -= SequentialSaving(r13_0004, 2, true);
            ctx.R13 = r13 - 8u;
            // The extra 16 bytes form the local block whose address is passed to FUN_02032D04.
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
            ctx.R14 = 0x020392B6u + 1u;
            Recomp.PushActiveCall(0x020392B6u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020392B6u)) return;
            L_020392B6:
            Cycles += FetchCycles(0x020392A0u, 5, true) + FetchCycles(0x020392C0u, 4, true);
            // R1 briefly holds SP and is copied into R0 as the block address, then reset to 0 as
            // the second argument.
            ctx.R1 = ctx.R13;
            Write32(ctx.R13 + 8u, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            var r1_0005 = ctx.R1;
            var r0_0003 = 0u;
            var _1k = r1_0005 + r0_0003;
            ctx.C = _1k < r1_0005;
            ctx.V = (int)((r1_0005 ^ _1k) & (r0_0003 ^ _1k)) < 0;
            ctx.R0 = _1k;
            Write32(ctx.R13 + 4u, ctx.R4);
            var r1_0006 = 0u;
            ctx.N = (int)r1_0006 < 0;
            ctx.Z = r1_0006 == 0u;
            ctx.R1 = r1_0006;
            Write32(ctx.R13 + 12u, ctx.R4);
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x020392C8u + 1u;
            Recomp.PushActiveCall(0x020392C8u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020392C8u)) return;
            L_020392C8:
            Cycles += FetchCycles(0x020392C0u, 2, true);
            // No arguments are prepared, so FUN_0205E9AC sees the registers that FUN_02032D04
            // returned.
            Cycles += JumpCycles(0x0205e9ac, true);
            ctx.R14 = 0x020392CCu + 1u;
            Recomp.PushActiveCall(0x020392CCu);
            Funcs.FUN_0205E9AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020392CCu)) return;
            L_020392CC:
            Cycles += FetchCycles(0x020392C0u, 4, true);
            // The FUN_0205E9AC result is copied into R1 as the second argument. C and V always end
            // up false because zero is added.
            var r0_0004 = ctx.R0;
            var r1_0007 = 0u;
            var _2k = r0_0004 + r1_0007;
            ctx.N = (int)_2k < 0;
            ctx.Z = _2k == 0u;
            ctx.C = _2k < r0_0004;
            ctx.V = (int)((r0_0004 ^ _2k) & (r1_0007 ^ _2k)) < 0;
            ctx.R1 = _2k;
            // SP+4 holds the incoming R0 stored at 0x020392B6, so FUN_020A4490 receives the
            // original argument in R0.
            ctx.R0 = Word(ctx.R13 + 4u);
            Cycles += JumpCycles(0x020a4490, true);
            ctx.R14 = 0x020392D4u + 1u;
            Recomp.PushActiveCall(0x020392D4u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020392D4u)) return;
            L_020392D4:
            Cycles += 1 + FetchCycles(0x020392C0u, 3, true);
            // This routine returns 1 in R0.
            var r0_0005 = 1u;
            ctx.N = (int)r0_0005 < 0;
            ctx.Z = r0_0005 == 0u;
            ctx.R0 = r0_0005;
            ctx.R13 = ctx.R13 + 16u;
            var r13_005c = ctx.R13;
            ctx.R4 = Read32(r13_005c);
            var r14 = Read32(r13_005c + 0x4);
            Cycles -= SequentialSaving(r13_005c, 2, false);
            // Adds 8 to match the two-word push made in the prologue.
            ctx.R13 = r13_005c + 8u;
            Cycles += JumpCycles(r14, (r14 & 1u) != 0);
            if ((r14 & 0xFFFFFFFEu) != returnAddress) {
                // 0x020392AE + 44 = 0x020392DA, so a popped address inside this routine's body
                // that is not the entry return address raises JumpError. Any other address goes
                // through IndirectJump and then TailJump.
                if ((r14 & 0xFFFFFFFEu) - 0x020392AEu < 44u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020392AC", 0x020392D8u, r14);
                }
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // CPSR bit 5 is the Thumb state bit, rewritten from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (r14 & 1u) << 5, 255);
        }
    }
}
