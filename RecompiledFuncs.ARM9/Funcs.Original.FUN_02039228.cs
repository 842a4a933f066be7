/*
 * Runs a Thumb routine against the emulated registers in ctx. It saves R3–R5 and R14, reserves a
 * 16-byte local block, calls FUN_020A532C with the incoming R0, and fills the block with that
 * result and the incoming R0. A result of 2 calls FUN_02032D04(block, 0) and then FUN_0205E8FC. A
 * result of 3 calls FUN_02032D04(block, 1): a non-zero answer joins the result-2 path, zero leads
 * to FUN_02032D04(block, 0) and then FUN_0205E93C(result, 0). Any other result goes straight to
 * the epilogue, and every path returns 0.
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
        public static void FUN_02039228(RecompContext ctx) {
            const uint saveRestore = 0x02039228u;
            Recomp.NoteEntry(saveRestore);
            // Bit 0 is cleared so this value can be matched against the popped return address in
            // the epilogue; a match means an ordinary return to the caller.
            var returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // On a resume, control goes straight to the label after the matching call site. The
            // prologue is skipped because the pushed registers and the local block are already on
            // the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02039232u)) goto L_02039232;
                if (Recomp.TakePendingResume(0x02039248u)) goto L_02039248;
                if (Recomp.TakePendingResume(0x02039250u)) goto L_02039250;
                if (Recomp.TakePendingResume(0x02039254u)) goto L_02039254;
                if (Recomp.TakePendingResume(0x02039256u)) goto L_02039256;
                if (Recomp.TakePendingResume(0x0203925Eu)) goto L_0203925E;
                if (Recomp.TakePendingResume(0x02039264u)) goto L_02039264;
                if (Recomp.TakePendingResume(0x0203926Cu)) goto L_0203926C;
                if (Recomp.TakePendingResume(0x02039272u)) goto L_02039272;
            }
            // Each block adds its instruction fetch cost before running. The event check then lets
            // scheduler work run once Cycles reaches NextEvent.
            Cycles += FetchCycles(0x02039220u, 5, true);
            Recomp.NoteBlock(ctx, 0x02039228u);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02039228u); }
            var r13 = ctx.R13;
            // Pushes R3, R4, R5 and R14 in ascending order, with R3 at SP-16 and R14 at SP-4. The
            // epilogue reads the same four slots back.
            var r13_0004 = r13 - 16u;
            Write32(r13_0004, ctx.R3);
            Write32(r13_0004 + 4u, ctx.R4);
            Write32(r13_0004 + 8u, ctx.R5);
            Write32(r13_0004 + 12u, ctx.R14);
            // The four stores form one burst, so the sequential-access saving is taken off the
            // cycle count.
            Cycles -= SequentialSaving(r13_0004, 4, true);
            ctx.R13 = r13 - 16u;
            // This second 16-byte drop is the local block whose address is later passed to
            // FUN_02032D04. It is released before the pop.
            ctx.R13 = ctx.R13 - 16u;
            var r0 = ctx.R0;
            var r0_0001 = 0u;
            // Adding zero copies R0 into R5 and sets N and Z from the value; C and V always come
            // out false because the addend is 0.
            var _0k = r0 + r0_0001;
            ctx.N = (int)_0k < 0;
            ctx.Z = _0k == 0u;
            ctx.C = _0k < r0;
            ctx.V = (int)((r0 ^ _0k) & (r0_0001 ^ _0k)) < 0;
            ctx.R5 = _0k;
            Cycles += JumpCycles(0x020a532c, true);
            // Bit 0 of the return address marks Thumb state. The same site address is pushed as
            // the active call so an unwind can resume here.
            ctx.R14 = 0x02039232u + 1u;
            Recomp.PushActiveCall(0x02039232u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, if resuming at this site is refused, the method returns immediately
            // without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039232u)) return;
            L_02039232:
            Cycles += FetchCycles(0x02039220u, 7, true) + FetchCycles(0x02039240u, 1, true);
            // The block ends up holding the call result at [SP] and [SP+8] and the incoming R0
            // (from R5) at [SP+4] and [SP+12]. R4 keeps the block address for every later call.
            Write32(ctx.R13 + 8u, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            // R0 becomes result-1 and is then tested against 1, so the branch is taken for a
            // result of 2. For example, result 2 gives R0=1, then 1-1=0, so Z is set.
            ctx.R0 = ctx.R0 - 1u;
            Write32(ctx.R13 + 12u, ctx.R5);
            ctx.R4 = ctx.R13;
            Write32(ctx.R13 + 4u, ctx.R5);
            var r0_0005 = ctx.R0 - 1u;
            ctx.Z = r0_0005 == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x02039248u, true);
            } else {
                Cycles += FetchCycles(0x02039240u, 2, true);
                var r0_0008 = ctx.R0;
                var r0_0009 = 2u;
                // The second test compares result-1 with 2, so a result of 3 goes to 0x02039256.
                // Every other result, including 0 or 1, goes to the epilogue.
                var _0k_0005 = r0_0008 - r0_0009;
                ctx.Z = _0k_0005 == 0u;
                ctx.C = r0_0008 >= r0_0009;
                ctx.V = (int)((r0_0008 ^ r0_0009) & (r0_0008 ^ _0k_0005)) < 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(0x02039256u, true);
                    goto L_02039256;
                }
                Cycles += FetchCycles(0x02039240u, 1, true);
                Cycles += JumpCycles(0x02039272u, true);
                goto L_02039272;
            }
            L_02039248:
            Cycles += FetchCycles(0x02039240u, 4, true);
            Recomp.NoteBlock(ctx, 0x02039248u);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02039248u); }
            // Sets R0 to the block address (R4 plus zero) and R1 to 0. This block is also reached
            // from 0x0203925E when the R1 = 1 call returns non-zero.
            var r4 = ctx.R4;
            var r1_0004 = 0u;
            var _0k_0001 = r4 + r1_0004;
            ctx.C = _0k_0001 < r4;
            ctx.V = (int)((r4 ^ _0k_0001) & (r1_0004 ^ _0k_0001)) < 0;
            ctx.R0 = _0k_0001;
            var r1_0007 = 0u;
            ctx.N = (int)r1_0007 < 0;
            ctx.Z = r1_0007 == 0u;
            ctx.R1 = r1_0007;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02039250u + 1u;
            Recomp.PushActiveCall(0x02039250u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039250u)) return;
            L_02039250:
            Cycles += FetchCycles(0x02039240u, 2, true);
            // FUN_0205E8FC receives whatever registers FUN_02032D04 returned; nothing is set up in
            // between.
            Cycles += JumpCycles(0x0205e8fc, true);
            ctx.R14 = 0x02039254u + 1u;
            Recomp.PushActiveCall(0x02039254u);
            Funcs.FUN_0205E8FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039254u)) return;
            L_02039254:
            Cycles += FetchCycles(0x02039240u, 1, true);
            Cycles += JumpCycles(0x02039272u, true);
            goto L_02039272;
            L_02039256:
            Cycles += FetchCycles(0x02039240u, 4, true);
            // Same setup as at 0x02039248, but with R1 = 1.
            var r4_0007 = ctx.R4;
            var r1_0009 = 0u;
            var _0k_0002 = r4_0007 + r1_0009;
            ctx.C = _0k_0002 < r4_0007;
            ctx.V = (int)((r4_0007 ^ _0k_0002) & (r1_0009 ^ _0k_0002)) < 0;
            ctx.R0 = _0k_0002;
            var r1_0012 = 1u;
            ctx.N = (int)r1_0012 < 0;
            ctx.Z = r1_0012 == 0u;
            ctx.R1 = r1_0012;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x0203925Eu + 1u;
            Recomp.PushActiveCall(0x0203925Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203925Eu)) return;
            L_0203925E:
            Cycles += FetchCycles(0x02039240u, 1, true) + FetchCycles(0x02039260u, 1, true);
            var r0_0006 = ctx.R0;
            // A zero result goes on to 0x02039264. A non-zero result branches back to 0x02039248,
            // which repeats the call with R1 = 0.
            ctx.Z = r0_0006 == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x02039264u, true);
            } else {
                Cycles += FetchCycles(0x02039260u, 1, true);
                Cycles += JumpCycles(0x02039248u, true);
                goto L_02039248;
            }
            L_02039264:
            Cycles += FetchCycles(0x02039260u, 4, true);
            var r4_0011 = ctx.R4;
            var r1_0016 = 0u;
            var _0k_0004 = r4_0011 + r1_0016;
            ctx.C = _0k_0004 < r4_0011;
            ctx.V = (int)((r4_0011 ^ _0k_0004) & (r1_0016 ^ _0k_0004)) < 0;
            ctx.R0 = _0k_0004;
            var r1_0019 = 0u;
            ctx.N = (int)r1_0019 < 0;
            ctx.Z = r1_0019 == 0u;
            ctx.R1 = r1_0019;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x0203926Cu + 1u;
            Recomp.PushActiveCall(0x0203926Cu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203926Cu)) return;
            L_0203926C:
            Cycles += FetchCycles(0x02039260u, 3, true);
            // R0 still holds the result of the R1 = 0 call; only R1 is cleared before
            // FUN_0205E93C.
            var r1_0020 = 0u;
            ctx.N = (int)r1_0020 < 0;
            ctx.Z = r1_0020 == 0u;
            ctx.R1 = r1_0020;
            Cycles += JumpCycles(0x0205e93c, true);
            ctx.R14 = 0x02039272u + 1u;
            Recomp.PushActiveCall(0x02039272u);
            Funcs.FUN_0205E93C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039272u)) return;
            L_02039272:
            Cycles += 1 + FetchCycles(0x02039260u, 3, true);
            // Every path ends here, with R0 = 0 as the return value.
            var r0_0007 = 0u;
            ctx.N = (int)r0_0007 < 0;
            ctx.Z = r0_0007 == 0u;
            ctx.R0 = r0_0007;
            // Releasing the local block first leaves SP pointing at the saved R3 for the pop.
            ctx.R13 = ctx.R13 + 16u;
            r13 = ctx.R13;
            var r13_0019 = r13;
            ctx.R3 = Read32(r13_0019);
            ctx.R4 = Read32(r13_0019 + 0x4);
            ctx.R5 = Read32(r13_0019 + 0x8);
            var r14 = Read32(r13_0019 + 0xc);
            Cycles -= SequentialSaving(r13_0019, 4, false);
            ctx.R13 = r13 + 16u;
            // The cost of the return jump depends on whether the popped address has its Thumb bit
            // set.
            Cycles += JumpCycles(r14, (r14 & 1u) != 0);
            var target = r14 & 0xFFFFFFFEu;
            // When the popped address differs from the entry return address, internal labels are
            // re-entered directly. Other addresses from 0x0203922A up to 0x0203922A + 78 =
            // 0x02039278 raise JumpError. Anything outside that range is handed to IndirectJump
            // and then TailJump toward the caller's return address.
            if (target != returnAddress) {
                switch (target) {
                    case 0x02039248u: goto L_02039248;
                    case 0x02039256u: goto L_02039256;
                    case 0x02039264u: goto L_02039264;
                    case 0x02039272u: goto L_02039272;
                }
                if (target - 0x0203922Au < 78u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02039228", 0x02039276u, r14);
                }
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // CPSR bit 5 is the Thumb state bit; it is cleared and then set from bit 0 of the popped r14.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (r14 & 1u) << 5, 255);
        }
    }
}
