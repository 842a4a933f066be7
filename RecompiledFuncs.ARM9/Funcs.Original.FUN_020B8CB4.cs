/*
 * Runs one routine that takes an object pointer in R0 and keeps it in R5 throughout. It stores
 * FUN_020D09BC's result at object offset 12, calls FUN_020261A8 with 0x02195B58, and calls
 * FUN_020D0730 with the object and 0x020F19CC. It then pairs FUN_020D0930 (R1 = 4, then 5) with
 * FUN_020D0354 (R1 = 1). Next it calls through an address read via the object's first word, and
 * finally calls FUN_020B63AC with register and stack arguments. Every call site has a label, so a
 * pending resume can re-enter just after it.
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
            static public void FUN_020B8CB4(RecompContext ctx) {
                NoteEntry(0x020B8CB4u);
                // Caller's return address with the Thumb bit dropped. For example, R14 =
                // 0x02001235 gives 0x02001234. The word popped at the end is compared with it.
                uint expectedReturn = (uint)ctx.R14 & 0xFFFFFFFEu;
                // On a resume, control jumps to the label after the matching call. This skips the
                // entry charge, the event check and the push. Registers and SP are taken from ctx
                // as they stand.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020B8CBCu)) { goto L0; }
                    if (TakePendingResume(0x020B8CC4u)) { goto L1; }
                    if (TakePendingResume(0x020B8CCCu)) { goto L2; }
                    if (TakePendingResume(0x020B8CD4u)) { goto L3; }
                    if (TakePendingResume(0x020B8CDCu)) { goto L4; }
                    if (TakePendingResume(0x020B8CE4u)) { goto L5; }
                    if (TakePendingResume(0x020B8CEAu)) { goto L6; }
                    if (TakePendingResume(0x020B8CF2u)) { goto L7; }
                    if (TakePendingResume(0x020B8D06u)) { goto L8; }
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CA0u, 4, true);
                NoteBlock(ctx, 0x020B8CB4u);
                // Pending scheduler events run before anything is pushed, once the entry fetch
                // cost puts Cycles at or past NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x020B8CB4u);
                }
                // Six words go below SP, R1 lowest and R14 highest. The R1 to R3 slots are reused
                // as stack argument space at L7.
                var pushBase = ctx.R13 - 24u;
                Write32(pushBase, ctx.R1);
                Write32(pushBase + 4u, ctx.R2);
                Write32(pushBase + 8u, ctx.R3);
                Write32(pushBase + 12u, ctx.R4);
                Write32(pushBase + 16u, ctx.R5);
                Write32(pushBase + 20u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = ctx.R13 - 24u;
                // R5 = R0 through an add of zero. The add sets N and Z from the pointer and leaves
                // C and V false. R5 is the object pointer for every later step.
                var src0 = ctx.R0;
                var addend0 = 0u;
                var sum0 = (uint)((ulong)src0 + (ulong)addend0);
                ctx.N = (int)sum0 < 0;
                ctx.Z = sum0 == 0u;
                ctx.C = sum0 < src0;
                ctx.V = (int)((src0 ^ sum0) & (addend0 ^ sum0)) < 0;
                ctx.R5 = sum0;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D09BCu, true);
                // The odd address marks Thumb state. It is one past 0x020B8CBC, which is the site
                // id pushed next and the resume point L0.
                ctx.R14 = 0x020B8CBDu;
                PushActiveCall(0x020B8CBCu);
                Funcs.FUN_020D09BC(ctx);
                PopActiveCall();
                // During an unwind, this returns unless this call site is the resume point.
                // Otherwise it falls through to L0 as if the call had returned.
                if (IsUnwinding && !TryResumeAt(0x020B8CBCu)) { return; }
            L0:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CA0u, 2, true) + (long)CPUTiming.FetchCycles(0x020B8CC0u, 2, true);
                // Stores the R0 that FUN_020D09BC returned at object offset 12. For example, R5 =
                // 0x02200000 writes the word at 0x0220000C.
                Write32(ctx.R5 + 12u, ctx.R0);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B8D08u);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020261A8u, true);
                ctx.R14 = 0x020B8CC5u;
                PushActiveCall(0x020B8CC4u);
                Funcs.FUN_020261A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8CC4u)) { return; }
            L1:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CC0u, 4, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B8D0Cu);
                ctx.R1 = 0x020F19CCu;
                var src1 = ctx.R5;
                var addend1 = 0u;
                var sum1 = (uint)((ulong)src1 + (ulong)addend1);
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0u;
                ctx.C = sum1 < src1;
                ctx.V = (int)((src1 ^ sum1) & (addend1 ^ sum1)) < 0;
                ctx.R0 = sum1;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D0730u, true);
                ctx.R14 = 0x020B8CCDu;
                PushActiveCall(0x020B8CCCu);
                Funcs.FUN_020D0730(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8CCCu)) { return; }
            L2:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CC0u, 4, true);
                // Only C and V come from this add. N and Z are set by the move of 4 below, which
                // comes last.
                var src2 = ctx.R5;
                var addend2 = 0u;
                var sum2 = (uint)((ulong)src2 + (ulong)addend2);
                ctx.C = sum2 < src2;
                ctx.V = (int)((src2 ^ sum2) & (addend2 ^ sum2)) < 0;
                ctx.R0 = sum2;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D0930u, true);
                var mov0 = 0x4u;
                ctx.N = (int)mov0 < 0;
                ctx.Z = mov0 == 0u;
                ctx.R1 = mov0;
                ctx.R14 = 0x020B8CD5u;
                PushActiveCall(0x020B8CD4u);
                Funcs.FUN_020D0930(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8CD4u)) { return; }
            L3:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CC0u, 4, true);
                // R1 = 1 leaves the flags alone, while R4 = 1 sets them. R4 is the value L7 stores
                // as the third stack argument.
                var mov1 = 1u;
                ctx.R1 = mov1;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D0354u, true);
                var mov2 = 0x1u;
                ctx.N = (int)mov2 < 0;
                ctx.Z = mov2 == 0u;
                ctx.R4 = mov2;
                ctx.R14 = 0x020B8CDDu;
                PushActiveCall(0x020B8CDCu);
                // R0 here is whatever FUN_020D0930 returned, not the object pointer, because R0 is
                // not reset between the two calls.
                Funcs.FUN_020D0354(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8CDCu)) { return; }
            L4:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CC0u, 2, true) + (long)CPUTiming.FetchCycles(0x020B8CE0u, 2, true);
                var src3 = ctx.R5;
                var addend3 = 0u;
                var sum3 = (uint)((ulong)src3 + (ulong)addend3);
                ctx.C = sum3 < src3;
                ctx.V = (int)((src3 ^ sum3) & (addend3 ^ sum3)) < 0;
                ctx.R0 = sum3;
                var mov3 = 0x5u;
                ctx.N = (int)mov3 < 0;
                ctx.Z = mov3 == 0u;
                ctx.R1 = mov3;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D0930u, true);
                ctx.R14 = 0x020B8CE5u;
                PushActiveCall(0x020B8CE4u);
                Funcs.FUN_020D0930(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8CE4u)) { return; }
            L5:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CE0u, 3, true);
                var mov4 = 0x1u;
                ctx.N = (int)mov4 < 0;
                ctx.Z = mov4 == 0u;
                ctx.R1 = mov4;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D0354u, true);
                ctx.R14 = 0x020B8CEBu;
                PushActiveCall(0x020B8CEAu);
                Funcs.FUN_020D0354(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8CEAu)) { return; }
            L6:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CE0u, 4, true);
                var src4 = ctx.R5;
                var addend4 = 0u;
                var sum4 = (uint)((ulong)src4 + (ulong)addend4);
                ctx.N = (int)sum4 < 0;
                ctx.Z = sum4 == 0u;
                ctx.C = sum4 < src4;
                ctx.V = (int)((src4 ^ sum4) & (addend4 ^ sum4)) < 0;
                ctx.R0 = sum4;
                // R1 is first the object's first word, then the word 12 bytes past where that
                // points. That second word is the call target, and the call runs with R0 = object.
                // For example, [R5] = 0x02100000 reads the target from 0x0210000C.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word((ctx.R1 + 12u));
                var callTarget = (uint)(ctx.R1);
                ctx.R14 = 0x020B8CF3u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
                ctx.R14 = 0x020B8CF3u;
                LookupFunc(callTarget)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020B8CF2u)) { return; }
            L7:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8CE0u, 7, true) + (long)CPUTiming.FetchCycles(0x020B8D00u, 3, true);
                // Sets up FUN_020B63AC with R0 = 1, R1 = 3, R2 = 0 and R3 = 9. Stack words 32, 3
                // and R4 go to SP, SP+4 and SP+8, over the saved R1 to R3 slots.
                ctx.R0 = 32u;
                Write32(ctx.R13, ctx.R0);
                ctx.R1 = 3u;
                Write32((ctx.R13 + 4u), ctx.R1);
                ctx.R0 = 1u;
                ctx.R2 = 0u;
                var mov5 = 0x9u;
                ctx.N = (int)mov5 < 0;
                ctx.Z = mov5 == 0u;
                ctx.R3 = mov5;
                Write32((ctx.R13 + 8u), ctx.R4);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B63ACu, true);
                ctx.R14 = 0x020B8D07u;
                PushActiveCall(0x020B8D06u);
                Funcs.FUN_020B63AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B8D06u)) { return; }
            L8:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8D00u, 1, true);
                Scheduler.Cycles += 1u;
                // Pops six words. L7 wrote over the first three, so R1 to R3 come back as whatever
                // those slots hold now, not their entry values. R0 keeps FUN_020B63AC's result.
                var stackPointer = ctx.R13;
                var popBase = stackPointer;
                ctx.R1 = Read32(popBase);
                ctx.R2 = Read32((popBase + 4u));
                ctx.R3 = Read32((popBase + 8u));
                ctx.R4 = Read32((popBase + 12u));
                ctx.R5 = Read32((popBase + 16u));
                var popTarget = Read32((popBase + 20u));
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = stackPointer + 24u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                // A popped address other than the caller's is handled in three ways. 0x020B8CF2
                // re-enters at L7. Any other address from 0x020B8CB6 below 0x020B8D10 throws. The
                // rest go through IndirectJump, then TailJump toward the caller.
                if ((popTarget & ~1u) != expectedReturn) {
                    if ((popTarget & ~1u) == 0x020B8CF2u) { goto L7; }
                    if ((popTarget & ~1u) - 0x020B8CB6u < 0x5Au) { throw JumpError("FUN_020B8CB4", 0x020B8D06u, popTarget); }
                    var returnAddr = ctx.R14;
                    IndirectJump(ctx, popTarget);
                    TailJump(ctx, returnAddr, expectedReturn);
                }
                // Sets CPSR bit 5 from bit 0 of the popped word. For example, 0x02001235 sets it
                // and 0x02001234 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x020u) | ((popTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
