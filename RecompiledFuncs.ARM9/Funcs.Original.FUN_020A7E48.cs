/*
 * Runs a short guest Thumb routine that sets R4 and R1 to -1 (~0), calls FUN_020A6030 and tests
 * the R0 it leaves as a signed value. A negative result keeps R4 at -1, and a result of 0 or more
 * sets R4 to 1. Both paths then return R4 in R0 through one shared pop loop. The popped target
 * decides the exit: the caller's address ends the method, L1's address repeats the copy and pop,
 * and other targets throw or jump.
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
        // 0x020A7E48
        public static void FUN_020A7E48(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34242120u);
            // The caller's return address without the Thumb bit; a popped target equal to it ends
            // the loop as an ordinary return.
            uint __ljFrame = ctx.R14 & ~1u;
            // A resume after the call enters at L0, and a resume at the blt target enters at L1.
            // Both skip the push, so the frame must already be on the guest stack.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242132u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242138u)) goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242112u, 6, true);
            // Block 0x020A7E48
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34242120u);        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        {
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34242120u);
        }
        // push {$r4,$r14}
        uint ___sp = ctx.R13;
        uint ___spAddr = ___sp -  8u;
        NTRModern.ARM9.Memory.Write32(___spAddr + 0, ctx.R4);
        NTRModern.ARM9.Memory.Write32(___spAddr + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___spAddr, 2, true);
        ctx.R13 = ___sp -  8u;
        // mov $r4, #0x0
        ctx.R4 = 0u;
        // mvn $r4, $r4
        ctx.R4 = ~ctx.R4;
        // add $a1, $r4, #0x0
        uint add_a = ctx.R4;
        // ~0 is 0xFFFFFFFF, so R4 and R1 both hold -1 when FUN_020A6030 is called.
        uint add_b = 0u;
        uint add_res = add_a + add_b;
        ctx.N = ((int)add_res < 0);
        ctx.Z = add_res == 0u;
        ctx.C = add_res < add_a;
        ctx.V = ((add_a ^ add_res) & (add_b ^ add_res) & 0x80000000) != 0;
        ctx.R1 = add_res;
        // bl $FUN_020A6030
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34234416u, true);
        // 34242132 with bit 0 set marks a Thumb return; the bare address matches the first resume
        // check.
        ctx.R14 = 34242133u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34242132u);
        Funcs.FUN_020A6030(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // If TryResumeAt refuses L0 while the runtime is unwinding, the method returns with its
        // frame still pushed.
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34242132u)) return; }
    L0:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242112u, 2, true);
        // cmp $r0, #0x0
        uint cmp_a = ctx.R0;
        uint cmp_b = 0u;
        uint cmp_res = cmp_a - cmp_b;
        ctx.N = ((int)cmp_res < 0);
        // C is not computed because blt does not read it. With cmp_b = 0, V is false, so the
        // branch depends only on R0's sign bit.
        ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_res) & 0x80000000) != 0;
        // blt $020a7e5a
        if (ctx.N != ctx.V)
        {
            // The taken branch only charges jump cycles and leaves R4 = -1. For example, R0 =
            // 0xFFFFFFFE returns -1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242138u, true);
        }
        else
        {
            // mov $r4, #0x1
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242112u, 1, true);
            // For a result that is not negative, R4 = 1, so the routine returns 1.
            ctx.R4 = 1u;
        }
    // Both outcomes meet here. ___loopMode lives outside the loop so that the CPSR write after
    // break sees the last popped target.
    L1:
        uint ___loopMode;
        while (true)
        {
            // add $r0, $r4, #0x0
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242112u, 2, true);
            uint add1_a = ctx.R4;
            uint add1_b = 0u;
            uint add1_res = add1_a + add1_b;
            ctx.N = ((int)add1_res < 0);
            ctx.Z = add1_res == 0u;
            ctx.C = add1_res < add1_a;
            ctx.V = ((add1_a ^ add1_res) & (add1_b ^ add1_res) & 0x80000000) != 0;
            // R0 takes R4, giving -1 or 1 on the first pass. On a repeat pass it takes the R4 just
            // popped.
            ctx.R0 = add1_res;
            // pop {$r4, $r15}
            uint ___loopSp = ctx.R13;
            uint ___loopAddr = ___loopSp;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(___loopAddr + 0);
            ___loopMode = NTRModern.ARM9.Memory.Read32(___loopAddr + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___loopAddr, 2, false);
            ctx.R13 = ___loopSp +  8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___loopMode, (___loopMode & 1u) != 0);
            // Only a target different from the caller's return address needs the checks below; an
            // equal one breaks out as a normal return.
            if ((___loopMode & ~1u) != __ljFrame)
            {
                // If the popped target is L1 itself, the loop copies R4 and pops again from R13,
                // which is now 8 higher.
                if ((___loopMode & ~1u) == 34242138u) continue;
                // This is an unsigned range test for targets from 34242122 up to just below
                // 34242142. It throws for targets inside the routine other than L1.
                if ((___loopMode & ~1u) - 34242122u < 34242142u - 34242122u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7E48", 34242140u, ___loopMode);
                uint ___loopRetAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___loopMode);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ___loopRetAddr, __ljFrame);
            }
            // The loop is left after an ordinary return or after IndirectJump and TailJump, and
            // both continue to the CPSR write.
            break;
        }
// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((___loopMode & 1u) << 5), 0xFF);
return;
        }
    }
}
