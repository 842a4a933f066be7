/*
 * Runs a short guest Thumb routine that sets R4 and R1 to -3 (~2), calls FUN_020A5E5C and tests
 * the R0 it leaves as a signed value. A result of 0 or more returns 1. A negative result returns
 * R4 + 2, which is -1 if R4 still holds -3. Each exit pops R4 and a return target: the caller's
 * address ends the method, L1's address re-runs the negative path, an unlabelled target inside the
 * routine throws, and any other target goes through IndirectJump and TailJump.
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
        // 0x020A7E30
        public static void FUN_020A7E30(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34242096u);
            // The caller's return address without the Thumb bit; a popped target equal to it is an
            // ordinary return.
            uint __ljFrame = ctx.R14 & ~1u;
            uint ___popTarget;
            // A resume after the call enters at L0, and a resume at the blt target enters at L1.
            // Neither pushes, so the frame must already be on the guest stack.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242108u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242116u)) goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242080u, 6, true);
            // Block 0x020A7E30
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34242096u);        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        {
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34242096u);
        }
        // push {$r4,$r14}
        uint ___sp = ctx.R13;
        uint ___spAddr = ___sp -  8u;
        NTRModern.ARM9.Memory.Write32(___spAddr + 0, ctx.R4);
        NTRModern.ARM9.Memory.Write32(___spAddr + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___spAddr, 2, true);
        ctx.R13 = ___sp -  8u;
        // mov $r4, #0x2
        ctx.R4 = 2u;
        // mvn $r4, $r4
        ctx.R4 = ~ctx.R4;
        // add $a1, $r4, #0x0
        uint add_a = ctx.R4;
        // mov then mvn gives R4 = ~2 = 0xFFFFFFFD, that is -3. Adding zero copies it into R1 with
        // N true and C, V false.
        uint add_b = 0u;
        uint add_res = add_a + add_b;
        ctx.N = ((int)add_res < 0);
        ctx.Z = add_res == 0u;
        ctx.C = add_res < add_a;
        ctx.V = ((add_a ^ add_res) & (add_b ^ add_res) & 0x80000000) != 0;
        ctx.R1 = add_res;
        // bl $FUN_020A5E5C
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233948u, true);
        // 34242108 with bit 0 set marks a Thumb return; the bare address matches the first resume
        // check.
        ctx.R14 = 34242109u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34242108u);
        Funcs.FUN_020A5E5C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // If TryResumeAt refuses L0 while the runtime is unwinding, the method returns at once
        // with its frame still pushed.
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34242108u)) return; }
    L0:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242080u, 2, true);
        // cmp $r0, #0x0
        uint cmp_a = ctx.R0;
        uint cmp_b = 0u;
        // Because cmp_b is 0, V is always false, so blt branches exactly when R0 is negative. For
        // example, R0 = 0xFFFFFFFF branches, while R0 = 0 does not.
        uint cmp_res = cmp_a - cmp_b;
        ctx.N = ((int)cmp_res < 0);
        ctx.C = cmp_a >= cmp_b;
        ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_res) & 0x80000000) != 0;
        // blt $020a7e44
        if (ctx.N != ctx.V)
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242116u, true);
            goto L1;
        }
        // mov $r0, #0x1
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242112u, 2, true);
        // This is the non-negative result: the routine returns 1.
        uint mov_res = 1u;
        ctx.N = ((int)mov_res < 0);
        ctx.Z = mov_res == 0u;
        ctx.R0 = mov_res;
        // pop {$r4, $r15}
        uint ___popSp = ctx.R13;
        uint ___popAddr = ___popSp;
        ctx.R4 = NTRModern.ARM9.Memory.Read32(___popAddr + 0);
        uint ___tmpMode = NTRModern.ARM9.Memory.Read32(___popAddr + 4);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___popAddr, 2, false);
        ctx.R13 = ___popSp +  8u;
        // The target is recorded after R13 moves, and only the CPSR write at __return reads it.
        ___popTarget = ___tmpMode;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___tmpMode, (___tmpMode & 1u) != 0);
        if ((___tmpMode & ~1u) == __ljFrame) goto __return;
        // A target equal to L1's address re-runs the negative-result path.
        if ((___tmpMode & ~1u) == 34242116u) goto L1;
        // This is an unsigned range test for targets from 34242098 up to just below 34242120. It
        // throws only for targets inside the routine without a matching label.
        if ((___tmpMode & ~1u) - 34242098u < 34242120u - 34242098u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7E30", 34242114u, ___tmpMode);
        uint ___retAddr = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___tmpMode);
LibRecomp.ARM9.Recomp.TailJump(ctx, ___retAddr, __ljFrame);
        goto __return;
    L1:
        while (true)
        {
            // add $r0, $r4, #0x2
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242112u, 2, true);
            uint add2_a = ctx.R4;
            uint add2_b = 2u;
            // With R4 = -3 from the prologue, R4 + 2 gives R0 = -1 (0xFFFFFFFF), which sets N.
            uint add2_res = add2_a + add2_b;
            ctx.N = ((int)add2_res < 0);
            ctx.Z = add2_res == 0u;
            ctx.C = add2_res < add2_a;
            ctx.V = ((add2_a ^ add2_res) & (add2_b ^ add2_res) & 0x80000000) != 0;
            ctx.R0 = add2_res;
            // pop {$r4, $r15}
            uint ___loopSp = ctx.R13;
            uint ___loopAddr = ___loopSp;
            // On a repeat pass, R4 comes from this pop, and R13 rises by 8 each time.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(___loopAddr + 0);
            uint ___loopMode = NTRModern.ARM9.Memory.Read32(___loopAddr + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___loopAddr, 2, false);
            ctx.R13 = ___loopSp +  8u;
            ___popTarget = ___loopMode;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___loopMode, (___loopMode & 1u) != 0);
            if ((___loopMode & ~1u) != __ljFrame)
            {
                // If the popped target is L1 itself, the loop repeats the add and pops again.
                if ((___loopMode & ~1u) == 34242116u) continue;
                if ((___loopMode & ~1u) - 34242098u < 34242120u - 34242098u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7E30", 34242118u, ___loopMode);
                uint ___loopRetAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___loopMode);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ___loopRetAddr, __ljFrame);
            }
            // Both the ordinary return and the IndirectJump and TailJump path leave the loop and
            // reach the CPSR write.
            break;
        }
// Copies bit 0 of the popped return address into CPSR bit 5, the Thumb state bit.
__return:
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((___popTarget & 1u) << 5), 0xFF);
return;
        }
    }
}
