/*
 * Takes an object pointer in R0, keeps it in R4 and returns it in R0. It writes 0x0210C1C4 into
 * the object's first word and calls FUN_020CFC74 with a word reached by two loads from the object.
 * It then calls FUN_020CF3B4 and FUN_0205799C, each with the object itself. Labels after each call
 * let a resume re-enter, and the final pop checks the return address before leaving.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    static public partial class Funcs {
        static public partial class Original {
            static public void FUN_020B8D48(RecompContext ctx) {
                NoteEntry(0x020B8D48u);
                // Entry R14 without bit 0. For example, 0x02001235 becomes 0x02001234, the value a
                // plain return must pop.
                uint expectedReturn = (uint)ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume) {
                    if (TakePendingResume(0x020B8D58u)) { goto L0; }
                    if (TakePendingResume(0x020B8D5Eu)) { goto L1; }
                    if (TakePendingResume(0x020B8D64u)) { goto L2; }
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8D40u, 8, true);
                NoteBlock(ctx, 0x020B8D48u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x020B8D48u);
                }
                // R4 is saved because it carries the object pointer across the three calls and
                // must be handed back to the caller unchanged.
                var pushBase = ctx.R13 - 8u;
                Write32(pushBase, ctx.R4);
                Write32(pushBase + 4u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                var src0 = ctx.R0;
                var addend0 = 0u;
                var sum0 = (uint)((ulong)src0 + (ulong)addend0);
                ctx.N = (int)sum0 < 0;
                ctx.Z = sum0 == 0u;
                ctx.C = sum0 < src0;
                ctx.V = (int)((src0 ^ sum0) & (addend0 ^ sum0)) < 0;
                ctx.R4 = sum0;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B8D68u);
                ctx.R0 = 0x0210C1C4u;
                // The object's first word is overwritten with 0x0210C1C4 before any call.
                Write32(ctx.R4, (uint)(ctx.R0));
                // Two dependent loads: the word at object+8, then the word 4 bytes past that. For
                // example, if object+8 holds 0x02300000, R0 becomes the word at 0x02300004. The
                // object must be readable at +8, and the pointer there readable at +4.
                ctx.R0 = Word((ctx.R4 + 8u));
                ctx.R0 = Word((ctx.R0 + 4u));
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CFC74u, true);
                ctx.R14 = 0x020B8D59u;
                PushActiveCall(0x020B8D58u);
                Funcs.FUN_020CFC74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8D58u)) { return; }
            L0:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8D40u, 3, true);
                // R0 is reset to the object here and again before FUN_0205799C, so neither call
                // sees the previous call's result.
                var src1 = ctx.R4;
                var addend1 = 0u;
                var sum1 = (uint)((ulong)src1 + (ulong)addend1);
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0u;
                ctx.C = sum1 < src1;
                ctx.V = (int)((src1 ^ sum1) & (addend1 ^ sum1)) < 0;
                ctx.R0 = sum1;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CF3B4u, true);
                ctx.R14 = 0x020B8D5Fu;
                PushActiveCall(0x020B8D5Eu);
                Funcs.FUN_020CF3B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8D5Eu)) { return; }
            L1:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8D40u, 1, true) + (long)CPUTiming.FetchCycles(0x020B8D60u, 2, true);
                var src2 = ctx.R4;
                var addend2 = 0u;
                var sum2 = (uint)((ulong)src2 + (ulong)addend2);
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0u;
                ctx.C = sum2 < src2;
                ctx.V = (int)((src2 ^ sum2) & (addend2 ^ sum2)) < 0;
                ctx.R0 = sum2;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x020B8D65u;
                PushActiveCall(0x020B8D64u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8D64u)) { return; }
            L2:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8D60u, 2, true);
                Scheduler.Cycles += 1u;
                var src3 = ctx.R4;
                var addend3 = 0u;
                var sum3 = (uint)((ulong)src3 + (ulong)addend3);
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0u;
                ctx.C = sum3 < src3;
                ctx.V = (int)((src3 ^ sum3) & (addend3 ^ sum3)) < 0;
                // R0 = R4 gives the caller the object pointer back, and N and Z reflect it.
                ctx.R0 = sum3;
                var stackPointer = ctx.R13;
                var popBase = stackPointer;
                ctx.R4 = Read32(popBase);
                var popTarget = Read32(popBase + 4u);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = stackPointer + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                // On a mismatch, targets from 0x020B8D4A below 0x020B8D6C throw, since the only
                // labels inside are call-return points. Other targets go through IndirectJump and
                // TailJump.
                if ((popTarget & ~1u) != expectedReturn) {
                    if ((popTarget & ~1u) - 0x020B8D4Au < 0x22u) { throw JumpError("FUN_020B8D48", 0x020B8D66u, popTarget); }
                    var returnAddr = ctx.R14;
                    IndirectJump(ctx, popTarget);
                    TailJump(ctx, returnAddr, expectedReturn);
                }
                // Bit 5 of CPSR is copied from bit 0 of the popped word, and the other bits stay.
                ctx.WriteCPSR((ctx.CPSR & ~0x020u) | ((popTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
