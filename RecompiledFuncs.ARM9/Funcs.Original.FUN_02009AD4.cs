/*
 * Calls FUN_02004A24 and maps its r0 to a two-valued result: 1 becomes 7 and any other value
 * becomes 3. It saves r3 and lr around the call, and each of its two exits pops them back on its
 * own. The resume points are the instruction after the call and the label of the second exit.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02009AD4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2009ad4u);
            uint __returnAddress = ctx.R14 & ~1u;
            // Resume jump:
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // A resumed call chain continues either after the call or at the second exit,
                // skipping the push.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009adau)) goto loc_2009ADA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009ae2u)) goto loc_2009AE2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ac0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2009ad4u);
            // Scheduler events that are due run at entry before the push.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2009ad4u);
            // push {r3, r14}
unchecked {
    var __old = ctx.R13;
    var __addr = __old - 8u;
    NTRModern.ARM9.Memory.Write32(__addr, ctx.R3);
    NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R14);
    // The two stores are consecutive, so the sequential saving is credited back to Cycles.
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 2, true);
    ctx.R13 = __old - 8u;
}


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004a24u, true);
            ctx.R14 = 0x2009adbu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009adau);
            Funcs.FUN_02004A24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress, this frame resumes at 0x2009ada or returns.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009adau)) return;


loc_2009ADA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ac0u, 2, true);


            // cmp r0, #0x1
unchecked { uint __rd = ctx.R0; uint __rn = 1u; uint __res = __rd - __rn; ctx.Z = __res == 0; ctx.C = __rd >= __rn; ctx.V = ((__rd ^ __rn) & (__rd ^ __res) & 0x80000000u) != 0; }


            // For example, a result of 1 sets Z and falls through to return 7, while 0 or 2 clears
            // Z and branches to return 3.
            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009ae2u, true);
 goto loc_2009AE2; }


            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ac0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ae0u, 1, true);


            // mov r0, #0x7
unchecked { uint __res = 0b00000111u; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.R0 = __res; }


            // pop {r3, r15}
unchecked { 
var __old = ctx.R13;
var __addr = __old;
ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr);
// The saved lr is loaded as the branch target.
var __target = NTRModern.ARM9.Memory.Read32((__addr + 4));
NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 2, false);
ctx.R13 = (__old + 8);
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
if ((__target & 0xFFFFFFFEu) != __returnAddress) {
// A popped target of 0x2009AE2 continues at the second exit's label and does not leave the
// routine.
if ((__target & 0xFFFFFFFEu) == 0x02009AE2u) goto loc_2009AE2;
// This test covers 0x2009AD6 to 0x2009AE5. Any other address inside the routine throws JumpError,
// tagged with this exit's address (0x2009ae0 here, 0x2009ae4 for the second exit).
if (((__target & 0xFFFFFFFEu) - 0x2009AD6u) < 0x10u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02009AD4", 0x2009ae0u, __target);
var __linkTarget = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
LibRecomp.ARM9.Recomp.TailJump(ctx, __linkTarget, __returnAddress);
}
// Bit 0 of the target sets the Thumb bit, CPSR bit 5.
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__target & 1u) << 5), 0xff);
}
            // The first exit returns here so that it does not run into the second exit's code.
            return;


// This is the second exit, taken for any FUN_02004A24 result other than 1.
loc_2009AE2:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ae0u, 2, true);


            // mov r0, #0x3
unchecked { uint __res = 0b00000011u; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.R0 = __res; }


            // pop {r3, r15}
unchecked { 
var __old = ctx.R13;
var __addr = __old;
ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr);
var __target = NTRModern.ARM9.Memory.Read32((__addr + 4));
NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 2, false);
ctx.R13 = (__old + 8);
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
if ((__target & 0xFFFFFFFEu) != __returnAddress) {
if ((__target & 0xFFFFFFFEu) == 0x02009AE2u) goto loc_2009AE2;
if (((__target & 0xFFFFFFFEu) - 0x2009AD6u) < 0x10u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02009AD4", 0x2009ae4u, __target);
var __linkTarget = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
LibRecomp.ARM9.Recomp.TailJump(ctx, __linkTarget, __returnAddress);
}
// As on the first exit, an odd target keeps Thumb state and an even one switches to ARM.
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__target & 1u) << 5), 0xff);
}

        }
    }
}
