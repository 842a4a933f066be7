/*
 * Runs a Thumb routine on ctx that takes r0 and r1 and uses the same words of the structure at
 * 0x2115da0 that FUN_02009A30 writes: +20, +24, +28 and +36. It keeps r0 in r5 and r1 in r6, and
 * holds the result of FUN_02004984(r0) in r7 until the final call to FUN_02004998. If +20 differs
 * from r0, or matches but the count at +24 is zero, it calls FUN_02004C7C and skips every write.
 * Otherwise it calls FUN_02004C7C only when +36 differs from r1, then decrements +24. When the
 * count reaches zero, it writes ~2 to +20 and 0 to +36 and calls FUN_02003494 with base+28.
 */
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// r0 on return is whatever FUN_02004998 left there; the final pop restores r3-r7 and sp.
        /// </summary>
        public static void FUN_02009A84(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2009a84u);
            // Bit 0 is cleared so that the pop's comparison treats a Thumb-marked lr as a normal
            // return.
            uint __returnAddress = ctx.R14 & ~1u;
            // Resume jump:
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // When a call chain is being resumed, this jumps past the call site where the
                // frame stopped. The prologue is skipped, so the frame pushed on the first entry
                // must still be in place.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a90u)) goto loc_2009A90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a9eu)) goto loc_2009A9E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009aa2u)) goto loc_2009AA2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009aa4u)) goto loc_2009AA4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009aaeu)) goto loc_2009AAE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009ac8u)) goto loc_2009AC8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009aceu)) goto loc_2009ACE;
            }
            // The first argument is the 32-byte-aligned block holding the charged instructions,
            // here 0x2009a80 for the entry at 0x2009a84.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a80u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2009a84u);
            // Entry is a block boundary, so due scheduler events run before the routine does any
            // work.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2009a84u);
            // push {r3-r7, r14}
unchecked {
    var __old = ctx.R13;
    // This push uses the same layout as the final pop: r3-r7 from sp-24 upward, with lr at sp-4.
    var __addr = __old - 24u;
    NTRModern.ARM9.Memory.Write32(__addr, ctx.R3);
    NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R4);
    NTRModern.ARM9.Memory.Write32(__addr + 8, ctx.R5);
    NTRModern.ARM9.Memory.Write32(__addr + 12, ctx.R6);
    NTRModern.ARM9.Memory.Write32(__addr + 16, ctx.R7);
    NTRModern.ARM9.Memory.Write32(__addr + 20, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 6, true);
    ctx.R13 = __old - 24u;
}


            // This charges the literal load at 0x2009ad0; r4 then holds the base address until it
            // is changed to base+28 on the release path.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2009ad0u);
            ctx.R4 = 0x2115da0u;


// r5 and r6 keep the incoming r0 and r1, because FUN_02004984 returns in r0 and r1 is not
// preserved across calls.
unchecked { ctx.R5 = ctx.R0; }


unchecked { uint __rd = ctx.R1; uint __rn = 0u; uint __res = __rd + __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __res < __rd; ctx.V = ((__rd ^ __res) & (__rn ^ __res) & 0x80000000u) != 0; ctx.R6 = __res; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004984u, false);
            ctx.R14 = 0x2009a91u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009a90u);
            // r0 still holds the incoming r0 as the argument.
            Funcs.FUN_02004984(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress, this frame resumes at 0x2009a90 or returns so the
            // unwind can keep moving up.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009a90u)) return;


loc_2009A90:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a80u, 4, true);


// The FUN_02004984 result goes into r7, a register this routine saves, so it survives the calls
// that follow.
unchecked { ctx.R7 = ctx.R0; }


            ctx.R0 = Word(ctx.R4 + 20u);


// The word at +20 is compared with the incoming r0; a mismatch takes the FUN_02004C7C path.
unchecked { uint __rd = ctx.R0; uint __rn = ctx.R5; uint __res = __rd - __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __rd >= __rn; ctx.V = ((__rd ^ __rn) & (__rd ^ __res) & 0x80000000u) != 0; }


            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009a9eu, true);
 goto loc_2009A9E; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a80u, 3, true);
            ctx.R0 = Word(ctx.R4 + 24u);


// The count at +24 is compared with zero. A non-zero count goes on to the +36 check, and a zero
// count falls into the same FUN_02004C7C path as a mismatch.
unchecked { uint __rd = ctx.R0; uint __rn = 0b00000000u; uint __res = __rd - __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __rd >= __rn; ctx.V = ((__rd ^ __rn) & (__rd ^ __res) & 0x80000000u) != 0; }


            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009aa4u, true);
 goto loc_2009AA4; }


// This path is reached both by a mismatch at +20 and by a zero count. After the call it skips
// every write and goes to the final call.
loc_2009A9E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a80u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009aa0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004c7cu, true);
            ctx.R14 = 0x2009aa3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009aa2u);
            Funcs.FUN_02004C7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009aa2u)) return;


loc_2009AA2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009aa0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009ac8u, true);
 goto loc_2009AC8;


loc_2009AA4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009aa0u, 3, true);
            ctx.R0 = Word(ctx.R4 + 36u);


// The word at +36 is compared with the incoming r1. A match skips FUN_02004C7C; a mismatch calls
// it but still continues to the decrement.
unchecked { uint __rd = ctx.R0; uint __rn = ctx.R6; uint __res = __rd - __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __rd >= __rn; ctx.V = ((__rd ^ __rn) & (__rd ^ __res) & 0x80000000u) != 0; }


            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009aaeu, true);
 goto loc_2009AAE; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009aa0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004c7cu, true);
            ctx.R14 = 0x2009aafu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009aaeu);
            Funcs.FUN_02004C7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009aaeu)) return;


loc_2009AAE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009aa0u, 4, true);
            ctx.R0 = Word(ctx.R4 + 24u);


// Only Z is computed. The count is stored back before the branch, so it is written whether or not
// it reached zero. For example, 3 becomes 2 and goes to loc_2009AC8, while 1 becomes 0 and takes
// the release path.
unchecked { uint __res = ctx.R0 - 1u; ctx.Z = __res == 0; ctx.R0 = __res; }


            NTRModern.ARM9.Memory.Write32(ctx.R4 + 24u, ctx.R0);


            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009ac8u, true);
 goto loc_2009AC8; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009aa0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ac0u, 4, true);


// When the count reaches zero, +20 gets ~2 = 0xFFFFFFFD, the value FUN_02009A30 waits for, and +36
// is cleared.
unchecked { ctx.R0 = 0b00000010u; }


unchecked { ctx.R0 = ~ctx.R0; }


            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);


unchecked { ctx.R0 = 0b00000000u; }


            NTRModern.ARM9.Memory.Write32(ctx.R4 + 36u, ctx.R0);


// FUN_02003494 receives base+28 in r0, the same address FUN_02009A30 passes to FUN_02003460.
unchecked { ctx.R4 = ctx.R4 + 28u; }


unchecked { uint __rd = ctx.R4; uint __rn = 0u; uint __res = __rd + __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __res < __rd; ctx.V = ((__rd ^ __res) & (__rn ^ __res) & 0x80000000u) != 0; ctx.R0 = __res; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2003494u, true);
            ctx.R14 = 0x2009ac9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009ac8u);
            Funcs.FUN_02003494(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009ac8u)) return;


// All paths join here, where r0 = r7 hands the saved FUN_02004984 result to FUN_02004998.
loc_2009AC8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ac0u, 3, true);


unchecked { uint __rd = ctx.R7; uint __rn = 0u; uint __res = __rd + __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __res < __rd; ctx.V = ((__rd ^ __res) & (__rn ^ __res) & 0x80000000u) != 0; ctx.R0 = __res; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004998u, false);
            ctx.R14 = 0x2009acfu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009aceu);
            Funcs.FUN_02004998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009aceu)) return;


// This routine never lowers sp after the push, so the pop follows directly.
loc_2009ACE:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009ac0u, 1, true);


            // pop {r3-r7, r15}
unchecked { 
var __old = ctx.R13;
var __addr = __old;
ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr);
ctx.R4 = NTRModern.ARM9.Memory.Read32((__addr + 4));
ctx.R5 = NTRModern.ARM9.Memory.Read32((__addr + 8));
ctx.R6 = NTRModern.ARM9.Memory.Read32((__addr + 12));
ctx.R7 = NTRModern.ARM9.Memory.Read32((__addr + 16));
// The sixth word, the saved lr, is loaded as the branch target.
var __target = NTRModern.ARM9.Memory.Read32((__addr + 20));
NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 6, false);
ctx.R13 = (__old + 24);
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
// Only a target other than the entry lr goes through the label switch, the range check and the
// indirect jump.
if ((__target & 0xFFFFFFFEu) != __returnAddress) {
switch (__target & 0xFFFFFFFEu) {
    case 0x02009A9Eu: { goto loc_2009A9E; }
    case 0x02009AA4u: { goto loc_2009AA4; }
    case 0x02009AAEu: { goto loc_2009AAE; }
    case 0x02009AC8u: { goto loc_2009AC8; }
}
// This test holds for targets from 0x2009A86 to 0x2009AD3 that are not listed above. For example,
// 0x2009A90 gives 0xA and throws, even though it is a resume point.
if (((__target & 0xFFFFFFFEu) - 0x2009A86u) < 0x4Eu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02009A84", 0x2009aceu, __target);
// lr is captured before IndirectJump, and TailJump gets it together with this routine's return
// address.
var __linkTarget = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
LibRecomp.ARM9.Recomp.TailJump(ctx, __linkTarget, __returnAddress);
}
// Bit 0 of the target is copied into CPSR bit 5, the Thumb bit, which selects Thumb state for an
// odd target and ARM state for an even one.
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__target & 1u) << 5), 0xff);
}

        }
    }
}
