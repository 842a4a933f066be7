/*
 * Runs a short guest Thumb routine that sets R4 and R1 to -2 (~1), calls FUN_020A5F20 and tests
 * the R0 it leaves as a signed value. A result of 0 or more returns 1. A negative result returns
 * R4 + 1, which is -1 if R4 still holds -2. Each exit pops R4 and a return target; L1's address
 * re-runs the negative path, and other outside targets go through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020A7E18
        public static void FUN_020A7E18(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34242072u);
            // The caller's return address without the Thumb bit; a popped target equal to it is an
            // ordinary return.
            uint __ljFrame = ctx.R14 & ~1u;
            uint ___returnMode;
            // A resume after the call enters at L0, and a resume at the blt target enters at L1.
            // Both skip the push, so the frame must already be on the guest stack.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242084u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242092u)) goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242048u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34242080u, 2, true);
            // Block 0x020A7E18
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34242072u);        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        {
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34242072u);
        }
        // push {$r4,$r14}
        uint ___sp = ctx.R13;
        uint ___spAddr = ___sp -  8u;
        NTRModern.ARM9.Memory.Write32(___spAddr + 0, ctx.R4);
        NTRModern.ARM9.Memory.Write32(___spAddr + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___spAddr, 2, true);
        ctx.R13 = ___sp -  8u;
        // mov $r4, #0x1
        ctx.R4 = 1u;
        // mvn $r4, $r4
        ctx.R4 = ~ctx.R4;
        // add $a1, $r4, #0x0
        uint add_a = ctx.R4;
        // mov then mvn gives R4 = ~1 = 0xFFFFFFFE, that is -2. Adding zero copies it into R1 with
        // N true and C, V false.
        uint add_b = 0u;
        uint add_res = add_a + add_b;
        ctx.N = ((int)add_res < 0);
        ctx.Z = add_res == 0u;
        ctx.C = add_res < add_a;
        ctx.V = ((add_a ^ add_res) & (add_b ^ add_res) & 0x80000000) != 0;
        ctx.R1 = add_res;
        // bl $FUN_020A5F20
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34234144u, true);
        // 34242084 with bit 0 set marks a Thumb return; the bare address is what PushActiveCall,
        // TryResumeAt and the first resume check use.
        ctx.R14 = 34242085u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34242084u);
        Funcs.FUN_020A5F20(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // If the runtime is unwinding and TryResumeAt refuses L0, the method returns at once with
        // its frame still pushed.
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34242084u)) return; }
    L0:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242080u, 2, true);
        // cmp $r0, #0x0
        uint cmp_a = ctx.R0;
        uint cmp_b = 0u;
        // With cmp_b = 0, V is always false, so blt (N != V) is taken exactly when R0 is negative
        // as a signed value. For example, R0 = 0x80000000 sets N and branches.
        uint cmp_res = cmp_a - cmp_b;
        ctx.N = ((int)cmp_res < 0);
        ctx.C = cmp_a >= cmp_b;
        ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_res) & 0x80000000) != 0;
        // blt $020a7e2c
        if (ctx.N != ctx.V)
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242092u, true);
            goto L1;
        }
        // mov $r0, #0x1
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242080u, 2, true);
        uint mov_res = 1u;
        ctx.N = ((int)mov_res < 0);
        ctx.Z = mov_res == 0u;
        ctx.R0 = mov_res;
        // pop {$r4, $r15}
        uint ___popSp = ctx.R13;
        uint ___popAddr = ___popSp;
        // The pop restores R4 from +0 and takes the target from +4. ___returnMode keeps that
        // target for the CPSR write at __return.
        ctx.R4 = NTRModern.ARM9.Memory.Read32(___popAddr + 0);
        uint ___tmpMode = NTRModern.ARM9.Memory.Read32(___popAddr + 4);
        ___returnMode = ___tmpMode;
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___popAddr, 2, false);
        ctx.R13 = ___popSp +  8u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___tmpMode, (___tmpMode & 1u) != 0);
        if ((___tmpMode & ~1u) == __ljFrame) goto __return;
        // A target equal to L1's address re-runs the negative-result path.
        if ((___tmpMode & ~1u) == 34242092u) goto L1;
        // This is an unsigned range test for targets from 34242074 up to just below 34242096. It
        // throws only for targets inside the routine that match neither check above.
        if ((___tmpMode & ~1u) - 34242074u < 34242096u - 34242074u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7E18", 34242090u, ___tmpMode);
        uint ___retAddr = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___tmpMode);
LibRecomp.ARM9.Recomp.TailJump(ctx, ___retAddr, __ljFrame);
        goto __return;
    L1:
        while (true)
        {
            // add $r0, $r4, #0x1
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242080u, 2, true);
            // R0 = R4 + 1. With R4 = -2 from the prologue, this gives -1 (0xFFFFFFFF) and sets N.
            uint add1_a = ctx.R4;
            uint add1_b = 1u;
            uint add1_res = add1_a + add1_b;
            ctx.N = ((int)add1_res < 0);
            ctx.Z = add1_res == 0u;
            ctx.C = add1_res < add1_a;
            ctx.V = ((add1_a ^ add1_res) & (add1_b ^ add1_res) & 0x80000000) != 0;
            ctx.R0 = add1_res;
            // pop {$r4, $r15}
            uint ___loopSp = ctx.R13;
            uint ___loopAddr = ___loopSp;
            // On a repeat pass, R4 is the value just popped, and R13 is 8 higher each time.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(___loopAddr + 0);
            uint ___loopMode = NTRModern.ARM9.Memory.Read32(___loopAddr + 4);
            ___returnMode = ___loopMode;
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___loopAddr, 2, false);
            ctx.R13 = ___loopSp +  8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___loopMode, (___loopMode & 1u) != 0);
            if ((___loopMode & ~1u) != __ljFrame)
            {
                // If the popped target is L1 itself, continue repeats the add and pops again.
                if ((___loopMode & ~1u) == 34242092u) continue;
                if ((___loopMode & ~1u) - 34242074u < 34242096u - 34242074u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7E18", 34242094u, ___loopMode);
                uint ___loopRetAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___loopMode);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ___loopRetAddr, __ljFrame);
            }
            // break is reached after an ordinary return or after IndirectJump and TailJump; both
            // fall to the CPSR write.
            break;
        }
// Copies bit 0 of the popped return address into CPSR bit 5, the Thumb state bit.
__return:
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((___returnMode & 1u) << 5), 0xFF);
return;
        }
    }
}
