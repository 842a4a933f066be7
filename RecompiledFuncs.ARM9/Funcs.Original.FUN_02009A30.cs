/*
 * Runs a Thumb routine against the emulated ARM9 register context in ctx, with r0 and r1 as
 * inputs, and restores r3-r7 and sp on return. It passes r0 to FUN_02004984 and keeps that result
 * at [sp+4] until it hands it to FUN_02004998 at the end. Between the two calls it uses the words
 * at offsets +20, +24, +28 and +36 of the structure at 0x2115da0. If +20 differs from r0, it calls
 * FUN_02003460 with base+28 until +20 reads ~2, then writes r0 to +20 and r1 to +36. If +20
 * already equals r0, it calls FUN_02004C7C only when +36 differs from r1. Every path that is not
 * unwound adds one to +24.
 */
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02009A30(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2009a30u);
            // Bit 0 of lr is cleared here so that the final pop can tell a normal return, whose
            // target equals this value, from a jump to any other address.
            uint __returnAddress = ctx.R14 & ~1u;
            // Resume jump:
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // When a suspended call chain is being resumed, TakePendingResume selects the call
                // site this frame stopped at and jumps just past it. The prologue is skipped, so
                // the frame pushed on the first entry must still be on the emulated stack.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a3eu)) goto loc_2009A3E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a52u)) goto loc_2009A52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a54u)) goto loc_2009A54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a5eu)) goto loc_2009A5E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a64u)) goto loc_2009A64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a70u)) goto loc_2009A70;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2009a7cu)) goto loc_2009A7C;
            }
            // The first argument is the 32-byte-aligned block that holds the instructions being
            // charged: 0x2009a20 covers the entry at 0x2009a30.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a20u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2009a30u);
            // Function entry is a block boundary: once Cycles reaches NextEvent, the due scheduler
            // events run before any register is changed.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2009a30u);
            // push {r3-r7, r14}
unchecked {
    var __old = ctx.R13;
    // This is a full-descending push. The words are stored from sp-24 upward in register order, so
    // lr lands at sp-4; the final pop reads back the same layout.
    var __addr = __old - 24u;
    NTRModern.ARM9.Memory.Write32(__addr, ctx.R3);
    NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R4);
    NTRModern.ARM9.Memory.Write32(__addr + 8, ctx.R5);
    NTRModern.ARM9.Memory.Write32(__addr + 12, ctx.R6);
    NTRModern.ARM9.Memory.Write32(__addr + 16, ctx.R7);
    NTRModern.ARM9.Memory.Write32(__addr + 20, ctx.R14);
    // The six stores are consecutive, so SequentialSaving is taken off Cycles for the burst.
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 6, true);
    ctx.R13 = __old - 24u;
}


            // sub sp, #8
unchecked { ctx.R13 = ctx.R13 - 8u; }


            // This charges the literal load at 0x2009a80; r5 then holds the base address for the
            // rest of the routine.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2009a80u);
            ctx.R5 = 0x2115da0u;


// adds r7, r0, #0 keeps the incoming r0 in r7 for the comparisons that follow. With a zero addend,
// C and V always come out clear.
unchecked { uint __rd = ctx.R0; uint __rn = 0u; uint __res = __rd + __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __res < __rd; ctx.V = ((__rd ^ __res) & (__rn ^ __res) & 0x80000000u) != 0; ctx.R7 = __res; }


            // The incoming r1 is parked at [sp], the lower scratch word, because r1 is not
            // preserved across the call.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004984u, false);
            // lr is set to the address after the call with bit 0 set, which marks a Thumb return.
            // PushActiveCall and PopActiveCall bracket the call with the matching resume address,
            // 0x2009a3e.
            ctx.R14 = 0x2009a3fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009a3eu);
            Funcs.FUN_02004984(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind, this frame either resumes here, when TryResumeAt
            // accepts 0x2009a3e, or returns at once so the unwind keeps moving up.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009a3eu)) return;


loc_2009A3E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a20u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a40u, 3, true);
            // The result of FUN_02004984 is saved at [sp+4] and is not touched again until it
            // becomes the argument to FUN_02004998.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 20u);


// Only Z is computed because only the branch below reads it. N, C and V keep their previous
// values.
unchecked { uint __res = ctx.R0 - ctx.R7; ctx.Z = __res == 0; }


            // If the word at +20 differs from the incoming r0, control takes the wait-and-store
            // path at loc_2009A54.
            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009a54u, true);
 goto loc_2009A54; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a40u, 4, true);
            ctx.R1 = Word(ctx.R5 + 36u);
            ctx.R0 = Word(ctx.R13);


// When +20 matches, the word at +36 is compared with the r1 saved at [sp]. All flags are set, but
// only Z is read.
unchecked { uint __rd = ctx.R1; uint __rn = ctx.R0; uint __res = __rd - __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __rd >= __rn; ctx.V = ((__rd ^ __rn) & (__rd ^ __res) & 0x80000000u) != 0; }


            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009a70u, true);
 goto loc_2009A70; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a40u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004c7cu, true);
            ctx.R14 = 0x2009a53u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009a52u);
            // This call is reached only when +20 matches r0 and +36 differs from r1. On this path
            // the routine itself writes neither word before joining the counter update.
            Funcs.FUN_02004C7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009a52u)) return;


loc_2009A52:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a40u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009a70u, true);
 goto loc_2009A70;


loc_2009A54:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a40u, 5, true);


// r4 = base+28 is the argument for each FUN_02003460 call, and r6 = ~2 = 0xFFFFFFFD is the value
// the loop waits to see at +20.
unchecked { ctx.R4 = ctx.R5; }


unchecked { ctx.R6 = 0b00000010u; }


unchecked { ctx.R4 = ctx.R4 + 28u; }


unchecked { ctx.R6 = ~ctx.R6; }


            // Control enters the loop at its test, so FUN_02003460 is never called if +20 already
            // holds 0xFFFFFFFD.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009a64u, true);
 goto loc_2009A64;


loc_2009A5E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a40u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a60u, 2, true);
            // The loop body is its own block boundary, so due scheduler events run on every pass
            // and not only once the loop exits.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2009a5eu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2009a5eu);


// The loop body passes r0 = r4 = base+28 to FUN_02003460.
unchecked { uint __rd = ctx.R4; uint __rn = 0u; uint __res = __rd + __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __res < __rd; ctx.V = ((__rd ^ __res) & (__rn ^ __res) & 0x80000000u) != 0; ctx.R0 = __res; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2003460u, true);
            ctx.R14 = 0x2009a65u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009a64u);
            Funcs.FUN_02003460(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009a64u)) return;


loc_2009A64:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a60u, 3, true);
            ctx.R0 = Word(ctx.R5 + 20u);


// This is the loop test. +20 is re-read after every call, and only the value 0xFFFFFFFD in r6 ends
// the loop.
unchecked { uint __res = ctx.R0 - ctx.R6; ctx.Z = __res == 0; }


            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2009a5eu, true);
 goto loc_2009A5E; }


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a60u, 3, true);
            // Once +20 holds 0xFFFFFFFD, the incoming r0 kept in r7 goes to +20 and the incoming
            // r1 from [sp] goes to +36. Control then falls into the counter update.
            ctx.R0 = Word(ctx.R13);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 20u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 36u, ctx.R0);


loc_2009A70:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a60u, 6, true);
            ctx.R0 = Word(ctx.R5 + 24u);


// Each of the three paths arrives here and adds one to the word at +24. Under unchecked
// arithmetic, 0xFFFFFFFF wraps to 0.
unchecked { uint __rd = ctx.R0; uint __rn = 1u; uint __res = __rd + __rn; ctx.N = (__res & 0x80000000u) != 0; ctx.Z = __res == 0; ctx.C = __res < __rd; ctx.V = ((__rd ^ __res) & (__rn ^ __res) & 0x80000000u) != 0; ctx.R0 = __res; }


            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R0);
            // The FUN_02004984 result saved at [sp+4] becomes r0 for FUN_02004998.
            ctx.R0 = Word(ctx.R13 + 4u);


            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004998u, false);
            ctx.R14 = 0x2009a7du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2009a7cu);
            Funcs.FUN_02004998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2009a7cu)) return;


// This is the resume point after the last call. From here the routine only drops the 8 scratch
// bytes and pops its frame.
loc_2009A7C:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2009a60u, 2, true);


            // add sp, #8
unchecked { ctx.R13 = ctx.R13 + 8u; }


            // pop {r3-r7, r15}
unchecked { 
var __old = ctx.R13;
var __addr = __old;
ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr);
ctx.R4 = NTRModern.ARM9.Memory.Read32((__addr + 4));
ctx.R5 = NTRModern.ARM9.Memory.Read32((__addr + 8));
ctx.R6 = NTRModern.ARM9.Memory.Read32((__addr + 12));
ctx.R7 = NTRModern.ARM9.Memory.Read32((__addr + 16));
// The sixth word is the saved lr. It is loaded as the branch target and not into a register,
// because popping into pc is a branch.
var __target = NTRModern.ARM9.Memory.Read32((__addr + 20));
NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 6, false);
ctx.R13 = (__old + 24);
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
// A target equal to the entry lr is a normal return and goes straight to the CPSR update.
if ((__target & 0xFFFFFFFEu) != __returnAddress) {
switch (__target & 0xFFFFFFFEu) {
    // A popped target that lands on a label inside this routine continues there within the same C#
    // call.
    case 0x02009A54u: { goto loc_2009A54; }
    case 0x02009A5Eu: { goto loc_2009A5E; }
    case 0x02009A64u: { goto loc_2009A64; }
    case 0x02009A70u: { goto loc_2009A70; }
}
// This unsigned test holds only for targets from 0x2009A32 to 0x2009A83, that is, inside this
// routine but not on a listed label. For example, 0x2009A40 gives 0xE and throws, while an address
// below the start wraps to a large value and passes.
if (((__target & 0xFFFFFFFEu) - 0x2009A32u) < 0x52u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02009A30", 0x2009a7eu, __target);
// lr is captured before IndirectJump runs, and TailJump is given it together with this routine's
// own return address.
var __linkTarget = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
LibRecomp.ARM9.Recomp.TailJump(ctx, __linkTarget, __returnAddress);
}
// Bit 0 of the popped target is copied into CPSR bit 5, the Thumb bit. An odd target keeps Thumb
// state and an even one switches to ARM.
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__target & 1u) << 5), 0xff);
}

        }
    }
}
